namespace VALNEVIK.Huxley.API.Projections
{
    public interface IBatchPaymentStatusProjection
    {
        int BatchPaymentId { get; set; }
        string Status { get; set; }
    }

    public interface IPaymentEventProjection
    {
    }

    public interface IPayrollTimesheetSummaryProjection
    {
        int EmployeeId { get; set; }
        int PayrollCategoryId { get; set; }
        decimal Hours { get; set; }
    }

    public interface IPurchaseEventProjection
    {
    }

    public interface ISentEmailLogProjection
    {
        string Recipient { get; set; }
        string Subject { get; set; }
    }
}
