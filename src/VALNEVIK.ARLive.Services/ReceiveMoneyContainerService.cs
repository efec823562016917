/*
 * Saves a receive-money cash receipt once the shared card rules pass. It stores the receipt and
 * its business event and returns both ids.
 */
namespace VALNEVIK.ARLive.Services
{
    public class ReceiveMoneyContainerService : ContainerService<IReceiveMoneyContainer, IReceiveMoneyContainerResult>
    {
        public override IEnumerable<BusinessRule<IReceiveMoneyContainer>> Rules =>
            SpendMoneyContainerService.CardRules<IReceiveMoneyContainer>(c => c.CashReceiptEvent?.CardId);

        protected override void Process(IReceiveMoneyContainer container, IExecutionContext context, IReceiveMoneyContainerResult result)
        {
            var receipt = container.CashReceiptEvent;
            // Only a new receipt, with CashReceiptId 0, gets a fresh Uid. An existing one keeps
            // its own.
            receipt.Uid = receipt.CashReceiptId == 0 ? Guid.NewGuid() : receipt.Uid;
            receipt.CashReceiptId = context.Connection.Save(Tables.CashReceipt, receipt.CashReceiptId, receipt);
            // The same receipt object is saved to the event table after the receipt table, and its
            // EventId takes the returned id.
            receipt.EventId = context.Connection.Save(Tables.BusinessEvent, receipt.EventId, receipt);
            result.UpdatedCashReceiptId = receipt.CashReceiptId;
            result.LastCreatedEventId = receipt.EventId;
        }
    }
}
