namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    public class MetadataQueryService
    {
        public string GetDownloadUrl(IExecutionContext context, string documentId)
        {
            throw new NotImplementedException();
        }

        public IGetInTrayDocumentsResponse GetDocumentMetadata(IExecutionContext context, IEnumerable<string> documentIds)
        {
            throw new NotImplementedException();
        }
    }
}
