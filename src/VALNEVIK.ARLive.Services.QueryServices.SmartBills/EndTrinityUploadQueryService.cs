namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    /// <summary>
    /// Registers the file uploaded under the key as a document whose id is the key, named by the file name.
    /// </summary>
    public class EndTrinityUploadQueryService
    {
        private readonly TrinityApiClient trinityApiClient;

        public EndTrinityUploadQueryService(TrinityApiClient trinityApiClient)
        {
            this.trinityApiClient = trinityApiClient;
        }

        public IDocument EndS3DocumentUpload(IExecutionContext context, string key, string fileName)
        {
            var document = ARLiveDynamicType<IDocument>.NewInstance();
            document.DocumentId = key;
            document.FileName = fileName;
            return (trinityApiClient ?? LinkedDocumentService.NewTrinityApiClient(context)).PutDocument(document);
        }
    }
}
