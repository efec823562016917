/*
 * Pushes one employee record from the company file to the superannuation service and reports
 * whether the push went through.
 */
namespace VALNEVIK.ARLive.BusinessLayer.Implementation.Services
{
    public class EmployeePaySuperSyncService
    {
        public EmployeePaySuperSyncResult Sync(IExecutionContext context, int cardId, string authenticationToken)
        {
            var service = MSuperService.Client(context, authenticationToken);
            var path = $"employees/{cardId}";
            var employee = context.Connection.Get<IEmployee>(Tables.Employee, cardId);
            // The && chain short-circuits: a missing local employee skips both calls, and a 404 on
            // the GET (read as null) skips the PUT. Any other error status throws instead of
            // giving false.
            return new EmployeePaySuperSyncResult
            {
                IsSynced = employee != null && service.Get<IEmployee>(path) != null && service.Put<IEmployee>(path, employee) != null
            };
        }
    }
}
