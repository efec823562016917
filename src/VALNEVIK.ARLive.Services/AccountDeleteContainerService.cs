/*
 * Validates and then deletes a batch of accounts as one unit. The accounts are read once, every id
 * is checked against them, and the deletes run only if the collected results allow it.
 */
namespace VALNEVIK.ARLive.Services
{
    public class AccountDeleteContainerService
    {
        /// <summary>
        /// Deletes none of the accounts on an error, or on a warning unless warnings are ignored.
        /// </summary>
        public IEnumerable<IValidationResult> BulkDelete(IExecutionContext context, int[] accountIds, bool ignoreWarnings, bool ignoreHeaderAccountDeleteRegisterValuesRule)
        {
            var accounts = context.Connection.Select<IAccount>(Tables.Account);
            var results = new List<IValidationResult>();
            foreach (var id in accountIds)
            {
                // An unknown id gets an error. A known id that other accounts name as their header
                // gets a warning, unless that rule is switched off.
                if (!accounts.Any(a => a.AccountId == id))
                {
                    results.Add(BusinessRule.NewResult(ValidationCodes.Account_Doesnt_Exist, Severity.Error, id));
                }
                else if (!ignoreHeaderAccountDeleteRegisterValuesRule && accounts.Any(a => a.ParentAccountId == id))
                {
                    results.Add(BusinessRule.NewResult(ValidationCodes.Header_Account_Has_Accounts, Severity.Warning, id));
                }
            }

            // When warnings are not ignored, any result at all blocks the deletion; when they are,
            // only an error does. For ids {3, 7} where 7 is a header, the single warning blocks
            // unless ignoreWarnings is true.
            if (!results.Any(r => r.Severity == Severity.Error || !ignoreWarnings))
            {
                foreach (var id in accountIds)
                {
                    context.Connection.Delete(Tables.Account, id);
                }
            }

            // Results are returned whether or not the deletes ran.
            return results;
        }
    }
}
