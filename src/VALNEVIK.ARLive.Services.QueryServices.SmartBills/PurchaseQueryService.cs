/*
 * Lists the company file's purchase events, filtered by card in memory after the whole table is
 * read.
 */
namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    public class PurchaseQueryService
    {
        public IList<IPurchaseEventProjection> GetPurchaseEvents(IExecutionContext context, IGetPurchaseEventsFilter filter)
        {
            // A filter CardId of 0 means no card filter, and every purchase is returned.
            return context.Connection.Select<IPurchaseEventProjection>(Tables.Purchase).Where(p => filter.CardId == 0 || p.CardId == filter.CardId).ToList();
        }
    }
}
