namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IEmployee
    {
        int EmployeeId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        DateTime? DateOfBirth { get; set; }
        string TaxFileNumber { get; set; }
    }

    public interface IEmployeePaymentSummary
    {
        Guid SessionId { get; set; }
    }

    public interface IEmployeePaymentTemplate
    {
        int EmployeeId { get; set; }
    }

    public interface IEmployeePaymentTemplateFinancialLine
    {
    }

    public interface IEmployeePaymentTemplateHourlyLine
    {
    }

    public interface IPayRunDocument
    {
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
    }

    public interface IPayRunSummary
    {
    }

    public interface IPayrollSettings
    {
    }

    public interface IPaySuperannuationEvent
    {
    }

    public interface IPaySuperannuationSummary
    {
    }
}
