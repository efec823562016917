/*
 * Saves a purchase bill. The card rules come from SpendMoneyContainerService, and a warning flags
 * a supplier invoice number already used on another purchase for the same card. Processing saves
 * the purchase row and then the business event row from the same object, then reports the stored
 * ids and uids.
 */
namespace VALNEVIK.ARLive.Services
{
    public class PurchaseBillContainerService : ContainerService<IPurchaseBillContainer, IPurchaseBillEventContainerResult>
    {
        /// <summary>
        /// The duplicate check skips empty numbers and excludes the purchase itself by PurchaseId,
        /// so re-saving a bill does not warn about its own number.
        /// </summary>
        public override IEnumerable<BusinessRule<IPurchaseBillContainer>> Rules =>
            SpendMoneyContainerService.CardRules<IPurchaseBillContainer>(c => c.PurchaseEvent?.CardId).Append(
                new BusinessRule<IPurchaseBillContainer>(ValidationCodes.Supplier_Invoice_Number_Used, Severity.Warning,
                    "The supplier's invoice number is already on one of its purchases.",
                    (container, context) => !string.IsNullOrEmpty(container.PurchaseEvent?.SupplierInvoiceNumber)
                        && context.Connection.Select<IPurchaseEvent>(Tables.Purchase).Any(p => p.PurchaseId != container.PurchaseEvent.PurchaseId && p.CardId == container.PurchaseEvent.CardId
                            && p.SupplierInvoiceNumber == container.PurchaseEvent.SupplierInvoiceNumber)));

        protected override void Process(IPurchaseBillContainer container, IExecutionContext context, IPurchaseBillEventContainerResult result)
        {
            var purchase = container.PurchaseEvent;
            // A PurchaseId of 0 marks a new bill, which gets a fresh Uid and LifecycleUid. An
            // existing bill keeps both.
            purchase.Uid = purchase.PurchaseId == 0 ? Guid.NewGuid() : purchase.Uid;
            purchase.LifecycleUid = purchase.PurchaseId == 0 ? Guid.NewGuid() : purchase.LifecycleUid;
            // The purchase row is saved before the event row, and each id from Save is written
            // back before the result copies it.
            purchase.PurchaseId = context.Connection.Save(Tables.Purchase, purchase.PurchaseId, purchase);
            purchase.EventId = context.Connection.Save(Tables.BusinessEvent, purchase.EventId, purchase);
            result.SavedPurchaseId = purchase.PurchaseId;
            result.SavedCardId = purchase.CardId;
            result.SavedEventId = purchase.EventId;
            result.SavedLifecycleUid = purchase.LifecycleUid;
            result.SavedUid = purchase.Uid;
        }
    }
}
