namespace VALNEVIK.Huxley.API.Projections
{
    public interface IBatchPaymentStatusProjection
    {
    }

    public interface IPaymentEventProjection
    {
        int EventId { get; set; }
        int CardId { get; set; }
        Guid Uid { get; set; }
        Guid LifecycleUid { get; set; }
    }

    public interface IPayrollTimesheetSummaryProjection
    {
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
    }
}
