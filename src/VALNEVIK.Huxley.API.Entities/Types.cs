namespace VALNEVIK.Huxley.API.Entities
{
    public interface ICashPaymentEvent
    {
    }

    public interface ICashReceiptEvent
    {
    }

    public interface ICompanySendEmailProfile
    {
    }

    public interface IJournalLine
    {
        int AccountId { get; set; }
        decimal Amount { get; set; }
    }

    public interface IJournalTransaction
    {
        DateTime Date { get; set; }
        IList<IJournalLine> Lines { get; set; }
    }

    public interface ILinkedDocument
    {
        Guid DocumentId { get; set; }
        Guid BusinessEventLifecycleUid { get; set; }
        IDocument Document { get; set; }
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
