namespace VALNEVIK.ARLive.BusinessOperations.SmartBills
{
    public class DeleteTrinityDocumentBusinessOperation
    {
        public DeleteTrinityDocumentBusinessOperation(TrinityApiClient arg0, Guid arg1)
        {
        }

        public bool DeleteDocument()
        {
            throw new NotImplementedException();
        }
    }
}
