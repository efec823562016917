namespace VALNEVIK.ARLive.Services
{
    public class ReceiveMoneyContainerService : ContainerService<IReceiveMoneyContainer, IReceiveMoneyContainerResult>
    {
        public override IEnumerable<BusinessRule<IReceiveMoneyContainer>> Rules =>
            SpendMoneyContainerService.CardRules<IReceiveMoneyContainer>(c => c.CashReceiptEvent?.CardId);

        protected override void Process(IReceiveMoneyContainer container, IExecutionContext context, IReceiveMoneyContainerResult result)
        {
            var receipt = container.CashReceiptEvent;
            receipt.Uid = Guid.NewGuid();
            receipt.CashReceiptId = context.Connection.Insert(Tables.CashReceipt, receipt);
            receipt.EventId = context.Connection.Insert(Tables.BusinessEvent, receipt);
            result.UpdatedCashReceiptId = receipt.CashReceiptId;
            result.LastCreatedEventId = receipt.EventId;
        }
    }
}
