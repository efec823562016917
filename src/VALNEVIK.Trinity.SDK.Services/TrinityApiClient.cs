namespace VALNEVIK.Trinity.SDK.Services
{
    /// <summary>
    /// The online document service's client, for one company file's documents.
    /// </summary>
    public class TrinityApiClient
    {
        public TrinityApiClient(string baseUrl, Guid dataFileGuid, ILogger logger)
        {
            Service = new OnlineServiceClient(baseUrl);
            DataFileGuid = dataFileGuid;
            Logger = logger;
        }

        public OnlineServiceClient Service { get; }

        public Guid DataFileGuid { get; }

        public ILogger Logger { get; }
    }
}
