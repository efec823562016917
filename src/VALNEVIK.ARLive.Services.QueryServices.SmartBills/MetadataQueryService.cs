/*
 * Reaches the document service through a client from LinkedDocumentService.NewTrinityApiClient,
 * obtained again on each call. It is used either for one document's URL or for the metadata of
 * several documents, gathered into one response.
 */
namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    public class MetadataQueryService
    {
        public string GetDownloadUrl(IExecutionContext context, string documentId)
        {
            return LinkedDocumentService.NewTrinityApiClient(context).UploadUrl(documentId);
        }

        /// <summary>
        /// The documents the service holds of those ids; ErrorGettingDocumentMetadata when it fails.
        /// </summary>
        public IGetInTrayDocumentsResponse GetDocumentMetadata(IExecutionContext context, IEnumerable<string> documentIds)
        {
            var client = LinkedDocumentService.NewTrinityApiClient(context);
            var response = ARLiveDynamicType<IGetInTrayDocumentsResponse>.NewInstance();
            try
            {
                // Ids for which GetDocument returns null are dropped, so Documents can be shorter
                // than documentIds. Select is lazy, so every GetDocument call runs inside the try
                // during ToList, and a failure on one id loses the whole list.
                response.Documents = documentIds.Select(client.GetDocument).Where(d => d != null).ToList();
            }
            catch (Exception ex)
            {
                client.Logger.ErrorException("Failed to get In Tray document metadata", ex);
                // The exception is logged and not rethrown, so callers learn of the failure only
                // through this flag.
                response.ErrorGettingDocumentMetadata = true;
            }

            return response;
        }
    }
}
