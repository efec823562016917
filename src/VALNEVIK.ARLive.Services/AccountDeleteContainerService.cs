namespace VALNEVIK.ARLive.Services
{
    public class AccountDeleteContainerService
    {
        public IEnumerable<IValidationResult> BulkDelete(IExecutionContext context, int[] accountIds, bool ignoreWarnings, bool ignoreHeaderAccountDeleteRegisterValuesRule)
        {
            throw new NotImplementedException();
        }
    }
}
