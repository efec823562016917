namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    public class PurchaseQueryService
    {
        public IList<IPurchaseEventProjection> GetPurchaseEvents(IExecutionContext context, IGetPurchaseEventsFilter filter)
        {
            throw new NotImplementedException();
        }
    }
}
