namespace VALNEVIK.ARLive.Services
{
    public class PurchaseBillContainerService : ContainerService<IPurchaseBillContainer, IPurchaseBillEventContainerResult>
    {
        public override IEnumerable<BusinessRule<IPurchaseBillContainer>> Rules =>
            SpendMoneyContainerService.CardRules<IPurchaseBillContainer>(c => c.PurchaseEvent?.CardId).Append(
                new BusinessRule<IPurchaseBillContainer>(ValidationCodes.Supplier_Invoice_Number_Used, Severity.Warning,
                    "The supplier's invoice number is already on one of its purchases.",
                    (container, context) => !string.IsNullOrEmpty(container.PurchaseEvent?.SupplierInvoiceNumber)
                        && context.Connection.Select<IPurchaseEvent>(Tables.Purchase).Any(p => p.CardId == container.PurchaseEvent.CardId
                            && p.SupplierInvoiceNumber == container.PurchaseEvent.SupplierInvoiceNumber)));

        protected override void Process(IPurchaseBillContainer container, IExecutionContext context, IPurchaseBillEventContainerResult result)
        {
            var purchase = container.PurchaseEvent;
            purchase.Uid = Guid.NewGuid();
            purchase.LifecycleUid = Guid.NewGuid();
            purchase.PurchaseId = context.Connection.Insert(Tables.Purchase, purchase);
            purchase.EventId = context.Connection.Insert(Tables.BusinessEvent, purchase);
            result.SavedPurchaseId = purchase.PurchaseId;
            result.SavedCardId = purchase.CardId;
            result.SavedEventId = purchase.EventId;
            result.SavedLifecycleUid = purchase.LifecycleUid;
            result.SavedUid = purchase.Uid;
        }
    }
}
