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
        decimal SuperAmount { get; set; }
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

    public interface ISuperannuationFund
    {
        string Name { get; set; }
    }

    public interface ISuperBatchPayment : IBatchPaymentStatusProjection
    {
        int EventId { get; set; }
        decimal Amount { get; set; }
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
        int EventId { get; set; }
        int AccountId { get; set; }
        int PayableAccountId { get; set; }
        IList<IPaySuperannuationSummary> Summaries { get; set; }
    }

    public interface IPaySuperannuationSummary
    {
        int EmployeeId { get; set; }
        decimal Amount { get; set; }
    }
}
