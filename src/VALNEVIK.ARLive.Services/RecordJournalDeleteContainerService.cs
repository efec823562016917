namespace VALNEVIK.ARLive.Services
{
    public class RecordJournalDeleteContainerService
    {
        public IEnumerable<IValidationResult> Delete(IExecutionContext context, int eventId, bool ignoreWarnings)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<IValidationResult> BulkDelete(IExecutionContext context, int[] eventIds, bool ignoreWarnings)
        {
            throw new NotImplementedException();
        }
    }
}
