/*
 * Validates and saves a batch of journals. Each journal is stored as a journal row and a business
 * event row, and the ids come back in input order.
 */
namespace VALNEVIK.ARLive.Services
{
    public class RecordJournalContainerService : ContainerService<IRecordJournalContainer, IRecordJournalContainerResult>
    {
        /// <summary>
        /// The balance rule fires when the journal list is null, or when any journal has no lines
        /// or lines that don't sum to zero. Lines of 50 and -50 pass, while 50 and -40 fail. An
        /// empty list passes. The account rule fires only when a line's AccountId has no stored
        /// account.
        /// </summary>
        public override IEnumerable<BusinessRule<IRecordJournalContainer>> Rules => new[]
        {
            new BusinessRule<IRecordJournalContainer>(ValidationCodes.Journal_Not_Balanced, Severity.Error, "Each journal needs lines that balance.",
                (container, context) => container.RecordJournals?.Any(j => j.Lines?.Any() != true || j.Lines.Sum(l => l.Amount) != 0) != false),
            new BusinessRule<IRecordJournalContainer>(ValidationCodes.Account_Doesnt_Exist, Severity.Error, "A journal line's account does not exist.",
                (container, context) => container.RecordJournals?.Any(j => j.Lines?.Any(l => context.Connection.Get<object>(Tables.Account, l.AccountId) == null) == true) == true)
        };

        protected override void Process(IRecordJournalContainer container, IExecutionContext context, IRecordJournalContainerResult result)
        {
            foreach (var journal in container.RecordJournals)
            {
                // A new journal, with RecordJournalId 0, gets a fresh Uid before saving.
                journal.Uid = journal.RecordJournalId == 0 ? Guid.NewGuid() : journal.Uid;
                journal.RecordJournalId = context.Connection.Save(Tables.RecordJournal, journal.RecordJournalId, journal);
                journal.EventId = context.Connection.Save(Tables.BusinessEvent, journal.EventId, journal);
            }

            // The ids are read after the loop, so new journals report their stored ids.
            result.RecordJournalIds = container.RecordJournals.Select(j => j.RecordJournalId).ToList();
        }

        // The bridge lists RecordJournalIds even when nothing was processed.
        protected override IRecordJournalContainerResult NewResult(IRecordJournalContainer container)
        {
            // Sets an empty array, not null, on each new result.
            var result = base.NewResult(container);
            result.RecordJournalIds = new int[0];
            return result;
        }
    }
}
