namespace VALNEVIK.Huxley.API.Entities
{
    public interface IAccount
    {
        int AccountId { get; set; }
        int ParentAccountId { get; set; }
    }

    public interface ICashPaymentEvent : IPaymentEventProjection
    {
        int CashPaymentId { get; set; }
    }

    public interface ICashReceiptEvent
    {
        int CashReceiptId { get; set; }
        int CardId { get; set; }
        int EventId { get; set; }
        Guid Uid { get; set; }
    }

    public interface ICategory
    {
        int CategoryId { get; set; }
    }

    public interface ICompanySendEmailProfile
    {
    }

    public interface IJournalLine
    {
        int AccountId { get; set; }
        // Debits are positive, credits negative.
        decimal Amount { get; set; }
    }

    public interface IJournalTransaction
    {
    }

    public interface ILinkedDocument
    {
        Guid DocumentId { get; set; }
        Guid BusinessEventLifecycleUid { get; set; }
        IDocument Document { get; set; }
    }

    public interface IPurchaseEvent : IPurchaseEventProjection
    {
        int PurchaseId { get; set; }
    }

    public interface IRecordJournal
    {
        int RecordJournalId { get; set; }
        int EventId { get; set; }
        Guid Uid { get; set; }
        IList<IJournalLine> Lines { get; set; }
    }

    public interface ISaleEvent
    {
        int SaleId { get; set; }
        int CardId { get; set; }
        int EventId { get; set; }
        Guid Uid { get; set; }
        DateTime Date { get; set; }
        decimal Amount { get; set; }
    }

    public interface IProfitSplit
    {
    }
}
