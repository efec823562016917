/*
 * Declares the accounting entities: accounts, sale, purchase, cash payment and receipt events,
 * journals and their lines, linked documents, categories, financial years, profit splits, default
 * forms, email profiles and preferences. Each is identified by an int id, and the events also
 * carry Guids. An id of 0 is what Tables.Save takes as not yet stored.
 */
namespace VALNEVIK.Huxley.API.Entities
{
    public interface IAccount
    {
        int AccountId { get; set; }
        /// <summary>
        /// ParentAccountId is a plain int; nothing in the type keeps it pointing at an existing
        /// account.
        /// </summary>
        int ParentAccountId { get; set; }
    }

    /// <summary>
    /// Inherits EventId, CardId, Uid and LifecycleUid from IPaymentEventProjection;
    /// ICashReceiptEvent declares EventId, CardId and Uid itself and has no LifecycleUid.
    /// </summary>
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

    public interface ICompanyDefaultForm
    {
        int Id { get; set; }
        CompanyDefaultFormType FormType { get; set; }
        string FormName { get; set; }
    }

    public interface ICompanySendEmailProfile
    {
        int Id { get; set; }
        int DefaultEmailSenderId { get; set; }
        /// <summary>
        /// IsDefault is a per-profile flag, so nothing here stops several profiles setting it at
        /// once.
        /// </summary>
        bool IsDefault { get; set; }
    }

    public interface IFinancialYear
    {
        int Id { get; set; }
        int Year { get; set; }
    }

    public interface IJournalLine
    {
        int AccountId { get; set; }
        /// <summary>
        /// Debits are positive, credits negative.
        /// </summary>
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
        /// <summary>
        /// Carries both a DocumentId Guid and a Document object; nothing here keeps them in step.
        /// </summary>
        IDocument Document { get; set; }
        int LinkedDocumentId { get; set; }
    }

    public interface IPreferences
    {
        int Id { get; set; }
    }

    /// <summary>
    /// Inherits SupplierInvoiceNumber along with the event ids from IPurchaseEventProjection.
    /// </summary>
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
        decimal Amount { get; set; }
    }

    public interface IProfitSplit
    {
        int Id { get; set; }
        DateTime StartDate { get; set; }
    }
}
