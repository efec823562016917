/*
 * Deletes a profit split by id and reports a failed delete as a validation result.
 */
namespace VALNEVIK.ARLive.Services
{
    public class ProfitSplitDeleteContainerService
    {
        public IEnumerable<IValidationResult> Delete(IExecutionContext context, int profitSplitId, bool ignoreWarnings)
        {
            // A false return from Delete becomes one Profit_Split_Doesnt_Exist error that carries
            // the id.
            return context.Connection.Delete(Tables.ProfitSplit, profitSplitId) ? Enumerable.Empty<IValidationResult>()
                : new[] { BusinessRule.NewResult(ValidationCodes.Profit_Split_Doesnt_Exist, Severity.Error, profitSplitId) };
        }
    }
}
