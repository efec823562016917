namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    public class LinkedDocumentQueryService
    {
        public ILinkedDocument GetLinkedDocumentByEventLifecycleUid(IExecutionContext context, Guid eventLifecycleUid)
        {
            throw new NotImplementedException();
        }
    }
}
