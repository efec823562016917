namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    /// <summary>
    /// Gives a new key and the URL at the document service to put the file's bytes under.
    /// </summary>
    public class BeginTrinityUploadQueryService
    {
        private readonly TrinityApiClient trinityApiClient;

        public BeginTrinityUploadQueryService(TrinityApiClient trinityApiClient)
        {
            this.trinityApiClient = trinityApiClient;
        }

        public IInTrayDocumentUploadToS3Info BeginS3Upload(IExecutionContext context)
        {
            var info = ARLiveDynamicType<IInTrayDocumentUploadToS3Info>.NewInstance();
            info.Key = Guid.NewGuid().ToString();
            info.UploadUrl = (trinityApiClient ?? LinkedDocumentService.NewTrinityApiClient(context)).UploadUrl(info.Key);
            return info;
        }
    }
}
