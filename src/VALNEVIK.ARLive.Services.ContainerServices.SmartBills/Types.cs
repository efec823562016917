/*
 * Nests the response types for listing purchase events and payment events, each holding one list
 * of projections.
 */
namespace VALNEVIK.ARLive.Services.ContainerServices.SmartBills
{
    public class LinkExistingBillContainerService
    {
        public class GetPurchaseEventsResponse
        {
            public IList<IPurchaseEventProjection> PurchaseEvents { get; set; }
        }
    }

    public class LinkExistingPaymentContainerService
    {
        public class GetPaymentEventsResponse
        {
            public IList<IPaymentEventProjection> PaymentEvents { get; set; }
        }
    }
}
