/*
 * Declares read-side shapes for batch payment status, payment and purchase events, timesheet
 * summaries and sent email logs; entity interfaces elsewhere extend several of them to reuse their
 * members.
 */
namespace VALNEVIK.Huxley.API.Projections
{
    public interface IBatchPaymentStatusProjection
    {
        int BatchPaymentId { get; set; }
        string Status { get; set; }
    }

    /// <summary>
    /// IPurchaseEventProjection repeats these four members and adds SupplierInvoiceNumber, but the
    /// two are unrelated types.
    /// </summary>
    public interface IPaymentEventProjection
    {
        int EventId { get; set; }
        int CardId { get; set; }
        Guid Uid { get; set; }
        Guid LifecycleUid { get; set; }
    }

    public interface IPayrollTimesheetSummaryProjection
    {
        int EmployeeId { get; set; }
        int PayrollCategoryId { get; set; }
        /// <summary>
        /// Hours is decimal, so fractional hours such as 7.5 are kept exactly.
        /// </summary>
        decimal Hours { get; set; }
    }

    public interface IPurchaseEventProjection
    {
        int EventId { get; set; }
        int CardId { get; set; }
        Guid Uid { get; set; }
        Guid LifecycleUid { get; set; }
        string SupplierInvoiceNumber { get; set; }
    }

    public interface ISentEmailLogProjection
    {
        string Recipient { get; set; }
        string Subject { get; set; }
    }
}
