/*
 * Records pay-super events. It works out the super each employee is still owed, previews the
 * journal that pays it, and when processing stores the event with a matching batch payment. Owed
 * super comes from pay-run templates less the summaries of stored events, so each saved event
 * lowers later LoadSuperSummary results. NextEventId is the stored event count plus one, and it is
 * recomputed after an insert so results show the id of the next event.
 */
namespace VALNEVIK.ARLive.Services
{
    public class PaySuperannuationContainerService : ContainerService<IPaySuperannuationContainer, IPaySuperannuationContainerResult>
    {
        /// <summary>
        /// The property pattern fails, and so the rule fires, when the event is null, has no
        /// summaries, or either account id is zero or negative.
        /// </summary>
        public override IEnumerable<BusinessRule<IPaySuperannuationContainer>> Rules => new[]
        {
            new BusinessRule<IPaySuperannuationContainer>(ValidationCodes.PaySuper_Details_Required, Severity.Error, "A pay-super event needs its lines and accounts.",
                (container, context) => container.PaySuperannuationEvent is not { Summaries.Count: > 0, AccountId: > 0, PayableAccountId: > 0 })
        };

        public PaySuperannuationContainerResult LoadSuperSummaryForId(IExecutionContext context, int superEventId)
        {
            // When no event has this id, superEvent is null, so the event and summary list in the
            // result are null. BatchPayment is the first stored batch whose EventId matches, or
            // null.
            var superEvent = context.Connection.Get<IPaySuperannuationEvent>(Tables.SuperEvent, superEventId);
            return new PaySuperannuationContainerResult
            {
                PaySuperannuationEvent = superEvent,
                PaySuperannuationSummaryList = superEvent?.Summaries,
                NextEventId = NextEventId(context),
                BatchPayment = context.Connection.Select<ISuperBatchPayment>(Tables.SuperBatchPayment).FirstOrDefault(b => b.EventId == superEventId)
            };
        }

        // Each employee's super from the pay runs, less what pay-super events have paid.
        public PaySuperannuationContainerResult LoadSuperSummary(IExecutionContext context)
        {
            // Paid amounts go in negated so that the grouping below nets them against the owed
            // amounts.
            var paid = context.Connection.Select<IPaySuperannuationEvent>(Tables.SuperEvent).SelectMany(e => e.Summaries).Select(s => Summary(s.EmployeeId, -s.Amount));
            // Example: templates giving employee 7 amounts of 300 and 200, plus one event paying
            // 400, yield one summary of 100. An employee paid in full nets to 0 and is dropped by
            // the Where, as is an overpaid one.
            return new PaySuperannuationContainerResult
            {
                PaySuperannuationSummaryList = context.Connection.Select<IPayRun>(Tables.PayRun).SelectMany(p => p.EmployeePaymentTemplates)
                    .Select(t => Summary(t.EmployeeId, t.SuperAmount)).Concat(paid).GroupBy(s => s.EmployeeId)
                    .Select(g => Summary(g.Key, g.Sum(s => s.Amount))).Where(s => s.Amount > 0).ToList(),
                NextEventId = NextEventId(context)
            };
        }

        public IJournalTransaction PreviewJournals(IPaySuperannuationContainer container, IExecutionContext context)
        {
            var superEvent = container.PaySuperannuationEvent;
            // The two lines carry equal and opposite totals, so the journal balances. Summaries of
            // 120 and 80 give +200 on the payable account and -200 on the paying account.
            var total = superEvent.Summaries.Sum(s => s.Amount);
            var journal = ARLiveDynamicType<IJournalTransaction>.NewInstance();
            journal.Lines = new[] { ExecutePayRunContainerService.JournalLine(superEvent.PayableAccountId, total), ExecutePayRunContainerService.JournalLine(superEvent.AccountId, -total) };
            return journal;
        }

        public void GetSuperServiceBatchValidationError(IGetBatchValidationContainer container, IExecutionContext context)
        {
            // A null reply from the super service becomes an empty list, so ValidationErrors is
            // not left null by this method.
            container.ValidationErrors = MSuperService.Client(context).Get<List<string>>($"batcherrors/{container.BatchPaymentId}") ?? new List<string>();
        }

        protected override void Process(IPaySuperannuationContainer container, IExecutionContext context, IPaySuperannuationContainerResult result)
        {
            var superEvent = container.PaySuperannuationEvent;
            // The event is inserted first because the batch needs the EventId that the insert
            // returns.
            superEvent.EventId = context.Connection.Insert(Tables.SuperEvent, superEvent);
            var batch = ARLiveDynamicType<ISuperBatchPayment>.NewInstance();
            batch.EventId = superEvent.EventId;
            // The batch amount is the total of the event's summaries, the same figure
            // PreviewJournals posts.
            batch.Amount = superEvent.Summaries.Sum(s => s.Amount);
            batch.BatchPaymentId = context.Connection.Insert(Tables.SuperBatchPayment, batch);
            result.PaySuperannuationEvent = superEvent;
            result.PaySuperannuationSummaryList = superEvent.Summaries;
            // Computed after the insert, so the count includes the event just stored.
            result.NextEventId = NextEventId(context);
            result.BatchPayment = batch;
        }

        private static int NextEventId(IExecutionContext context)
        {
            return context.Connection.Select<object>(Tables.SuperEvent).Count + 1;
        }

        /// <summary>
        /// Builds one summary. LoadSuperSummary uses it for owed, paid and netted amounts alike.
        /// </summary>
        private static IPaySuperannuationSummary Summary(int employeeId, decimal amount)
        {
            var summary = ARLiveDynamicType<IPaySuperannuationSummary>.NewInstance();
            summary.EmployeeId = employeeId;
            summary.Amount = amount;
            return summary;
        }
    }
}
