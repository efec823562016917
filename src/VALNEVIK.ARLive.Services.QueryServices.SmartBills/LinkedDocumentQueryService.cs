/*
 * Looks up the company file's links between documents and business events. Both lookups call
 * GetLinkedDocuments, which reads the whole linked-document table, and then filter it in memory,
 * returning the first match or null.
 */
namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    /// <summary>
    /// The company file's links between documents and business events.
    /// </summary>
    public class LinkedDocumentQueryService
    {
        public IList<ILinkedDocument> GetLinkedDocuments(IExecutionContext context)
        {
            return context.Connection.Select<ILinkedDocument>(Tables.LinkedDocument);
        }

        public ILinkedDocument GetLinkedDocumentByDocumentId(IExecutionContext context, Guid documentId)
        {
            // If several links carry this document id, the first one in the order Select returns
            // is used.
            return GetLinkedDocuments(context).FirstOrDefault(l => l.DocumentId == documentId);
        }

        public ILinkedDocument GetLinkedDocumentByEventLifecycleUid(IExecutionContext context, Guid eventLifecycleUid)
        {
            return GetLinkedDocuments(context).FirstOrDefault(l => l.BusinessEventLifecycleUid == eventLifecycleUid);
        }
    }
}
