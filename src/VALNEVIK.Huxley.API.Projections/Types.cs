namespace VALNEVIK.Huxley.API.Projections
{
    public interface IBatchPaymentStatusProjection
    {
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
    }
}
