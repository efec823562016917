namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IEmployee
    {
        int EmployeeId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        DateTime? DateOfBirth { get; set; }
        decimal HourlyRate { get; set; }
        IList<IEmployeePaymentTemplateHourlyLine> StandardPay { get; set; }
    }

    public interface IEmployeePaymentSummary
    {
    }

    public interface IEmployeePaymentTemplate
    {
        int EmployeeId { get; set; }
        IList<IEmployeePaymentTemplateFinancialLine> Lines { get; set; }
        decimal TotalHours { get; set; }
        decimal TotalAmount { get; set; }
    }

    public interface IEmployeePaymentTemplateFinancialLine
    {
        int PayrollCategoryId { get; set; }
        decimal Hours { get; set; }
        decimal Rate { get; set; }
        decimal Amount { get; set; }
    }

    public interface IEmployeePaymentTemplateHourlyLine : IEmployeePaymentTemplateFinancialLine
    {
    }

    public interface IPayRunDocument
    {
        int PayRunDocumentId { get; set; }
        IPayRun PayRun { get; set; }
        IPayRunParameters PayRunParameters { get; set; }
        string UserName { get; set; }
    }

    public interface ISuperBatchPayment
    {
    }

    public interface IPayRun
    {
        int PayRunId { get; set; }
        DateTime PaymentDate { get; set; }
        IList<IEmployeePaymentTemplate> EmployeePaymentTemplates { get; set; }
    }

    public interface IPayRunParameters
    {
        DateTime PayPeriodStart { get; set; }
        DateTime PayPeriodEnd { get; set; }
        DateTime PaymentDate { get; set; }
    }

    public interface IPayRunSummary
    {
        int PayRunId { get; set; }
        decimal TotalAmount { get; set; }
    }

    public interface IPayrollCategory
    {
        int AccountId { get; set; }
    }

    public interface IPayrollSettings
    {
        int WagesPayableAccountId { get; set; }
        bool SuperannuationGuaranteeInPayRun { get; set; }
    }

    public interface IPaySuperannuationEvent
    {
    }

    public interface IPaySuperannuationSummary
    {
    }

    public interface ITimesheetEntry : IPayrollTimesheetSummaryProjection
    {
        DateTime Date { get; set; }
    }
}
