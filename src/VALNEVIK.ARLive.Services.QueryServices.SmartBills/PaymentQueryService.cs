/*
 * Lists the company file's cash payment events, filtered by card in memory after the whole table
 * is read.
 */
namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    public class PaymentQueryService
    {
        public IList<IPaymentEventProjection> GetPaymentEvents(IExecutionContext context, IGetPaymentEventsFilter filter)
        {
            // A filter CardId of 0 means no card filter, and every payment is returned.
            return context.Connection.Select<IPaymentEventProjection>(Tables.CashPayment).Where(p => filter.CardId == 0 || p.CardId == filter.CardId).ToList();
        }
    }
}
