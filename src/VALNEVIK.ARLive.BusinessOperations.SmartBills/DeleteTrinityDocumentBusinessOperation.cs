/*
 * Holds a document-service client and one document id given at construction; DeleteDocument passes
 * that id to the client and returns its result unchanged.
 */
namespace VALNEVIK.ARLive.BusinessOperations.SmartBills
{
    /// <summary>
    /// Deletes one document at the document service.
    /// </summary>
    public class DeleteTrinityDocumentBusinessOperation
    {
        private readonly TrinityApiClient trinityApiClient;
        private readonly Guid documentId;

        public DeleteTrinityDocumentBusinessOperation(TrinityApiClient trinityApiClient, Guid documentId)
        {
            this.trinityApiClient = trinityApiClient;
            this.documentId = documentId;
        }

        public bool DeleteDocument()
        {
            return trinityApiClient.DeleteDocument(documentId);
        }
    }
}
