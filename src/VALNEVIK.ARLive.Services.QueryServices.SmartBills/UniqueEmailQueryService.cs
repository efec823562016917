namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    /// <summary>
    /// The company file's in-tray email address, kept at the document service.
    /// </summary>
    public class UniqueEmailQueryService
    {
        private readonly TrinityApiClient trinityApiClient;

        public UniqueEmailQueryService(TrinityApiClient trinityApiClient)
        {
            this.trinityApiClient = trinityApiClient;
        }

        /// <summary>
        /// Makes the address when the company file has none yet.
        /// </summary>
        public string GetUniqueEmail(IExecutionContext context)
        {
            return Client(context).GetInTrayEmail() ?? RegenerateUniqueEmail(context);
        }

        public string RegenerateUniqueEmail(IExecutionContext context)
        {
            return Client(context).RegenerateInTrayEmail();
        }

        private TrinityApiClient Client(IExecutionContext context)
        {
            return trinityApiClient ?? LinkedDocumentService.NewTrinityApiClient(context);
        }
    }
}
