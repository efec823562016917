/*
 * Deletes journals by business-event id, one or many. It returns a Journal_Doesnt_Exist error for
 * each id that is not a journal's.
 */
namespace VALNEVIK.ARLive.Services
{
    public class RecordJournalDeleteContainerService
    {
        public IEnumerable<IValidationResult> Delete(IExecutionContext context, int eventId, bool ignoreWarnings)
        {
            return BulkDelete(context, new[] { eventId }, ignoreWarnings);
        }

        /// <summary>
        /// Deletes none of the journals when one of the event ids is not a journal's.
        /// </summary>
        public IEnumerable<IValidationResult> BulkDelete(IExecutionContext context, int[] eventIds, bool ignoreWarnings)
        {
            // An event that exists but is not an IRecordJournal gets null from the as cast, so it
            // counts as missing, the same as an absent id.
            var journals = eventIds.Select(id => context.Connection.Get<object>(Tables.BusinessEvent, id) as IRecordJournal).ToList();
            // The index i pairs each id with its own lookup, so duplicate ids are checked
            // separately.
            var results = eventIds.Where((id, i) => journals[i] == null)
                .Select(id => BusinessRule.NewResult(ValidationCodes.Journal_Doesnt_Exist, Severity.Error, id)).ToList();
            if (results.Count == 0)
            {
                // Reached only when there are no errors, so every journal here is non-null. Each
                // deletion removes the journal row and then its event row.
                foreach (var journal in journals)
                {
                    context.Connection.Delete(Tables.RecordJournal, journal.RecordJournalId);
                    context.Connection.Delete(Tables.BusinessEvent, journal.EventId);
                }
            }

            return results;
        }
    }
}
