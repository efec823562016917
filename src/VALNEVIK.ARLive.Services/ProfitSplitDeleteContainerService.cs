namespace VALNEVIK.ARLive.Services
{
    public class ProfitSplitDeleteContainerService
    {
        public IEnumerable<IValidationResult> Delete(IExecutionContext context, int profitSplitId, bool ignoreWarnings)
        {
            throw new NotImplementedException();
        }
    }
}
