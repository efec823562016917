namespace VALNEVIK.ARLive.BusinessLayer.Implementation.Services
{
    public class EmployeePaySuperSyncService
    {
        public EmployeePaySuperSyncResult Sync(IExecutionContext context, int cardId, string authenticationToken)
        {
            throw new NotImplementedException();
        }
    }
}
