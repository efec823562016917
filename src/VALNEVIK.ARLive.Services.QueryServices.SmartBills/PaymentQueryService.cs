namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    public class PaymentQueryService
    {
        public IList<IPaymentEventProjection> GetPaymentEvents(IExecutionContext context, IGetPaymentEventsFilter filter)
        {
            throw new NotImplementedException();
        }
    }
}
