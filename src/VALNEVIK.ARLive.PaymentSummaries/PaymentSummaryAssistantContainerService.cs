/*
 * Processes a payment summary batch: one new session id is stamped on every summary before it is
 * inserted, and the result returns those same summaries with that id.
 */
namespace VALNEVIK.ARLive.PaymentSummaries
{
    /// <summary>
    /// Saves payment summaries under one new session id.
    /// </summary>
    public class PaymentSummaryAssistantContainerService : ContainerService<IPaymentSummaryAssistantContainer, IPaymentSummaryAssistantContainerServiceResult>
    {
        protected override void Process(IPaymentSummaryAssistantContainer container, IExecutionContext context, IPaymentSummaryAssistantContainerServiceResult result)
        {
            var sessionId = Guid.NewGuid();
            // ToList enumerates the container's sequence once, so the loop and the result share
            // the same stamped objects.
            var summaries = container.EmployeePaymentSummaries.ToList();
            foreach (var summary in summaries)
            {
                summary.SessionId = sessionId;
                context.Connection.Insert(Tables.PaymentSummary, summary);
            }

            result.EmployeePaymentSummaries = summaries;
            result.EmployeePaymentSummariesSessionId = sessionId;
        }
    }
}
