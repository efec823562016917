/*
 * Declares the return classes of the cash payment, cash receipt, general accounting, purchase and
 * sale event services. Each reports the ids of what was saved, some also its Guids, plus the
 * validation results. Unset ids read 0, the value Tables.Save takes as not yet stored, and unset
 * Guids read Guid.Empty.
 */
namespace VALNEVIK.Huxley.Services.Accounting.EventManagement
{
    public class CashPaymentService
    {
        public class SpendMoneyProcessReturn
        {
            public Guid UpdatedCashPaymentUid { get; set; }
            public int UpdatedCashPaymentId { get; set; }
            public int LastCreatedEventId { get; set; }
            /// <summary>
            /// LifecycleUID is held apart from UpdatedCashPaymentUid, so a return can report both
            /// the payment's own Guid and its lifecycle's.
            /// </summary>
            public Guid LifecycleUID { get; set; }
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
    }

    public class CashReceiptService
    {
        public class ReceiveMoneyProcessReturn
        {
            public int UpdatedCashReceiptId { get; set; }
            public int LastCreatedEventId { get; set; }
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
    }

    public class GeneralAccountingService
    {
        public class GeneralAccoutingEventProcessReturn
        {
            /// <summary>
            /// Holds both a list of journal ids and one id; nothing here ties
            /// UpdatedRecordJournalId to any item of the list.
            /// </summary>
            public List<int> UpdatedRecordJournalIds { get; set; }
            public int UpdatedRecordJournalId { get; set; }
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
    }

    public class PurchaseEventService
    {
        public class PurchaseEventProcessReturn
        {
            public int SavedPurchaseId { get; set; }
            public int SavedCardId { get; set; }
            public int SavedEventId { get; set; }
            public Guid SavedLifecycleUid { get; set; }
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
            public Guid SavedUid { get; set; }
        }
    }

    public class SaleEventService
    {
        public class SaleEventProcessReturn
        {
            public int SavedSaleId { get; set; }
            public int SavedCardId { get; set; }
            public int SavedEventId { get; set; }
            public Guid SavedUid { get; set; }
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
    }
}
