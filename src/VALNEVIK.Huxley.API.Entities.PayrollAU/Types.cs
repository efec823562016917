/*
 * Declares payroll entities: employees with standard pay lines, pay runs holding a list of
 * employee payment templates, parameters giving a run's period and payment date, payroll settings,
 * superannuation funds, batch payments, payment events and timesheet entries. Templates link to
 * employees, and lines to payroll categories, only through int ids, not object references.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IEmployee
    {
        int EmployeeId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        /// <summary>
        /// DateOfBirth is nullable, so a missing birth date is null rather than DateTime.MinValue.
        /// </summary>
        DateTime? DateOfBirth { get; set; }
        string TaxFileNumber { get; set; }
        decimal HourlyRate { get; set; }
        /// <summary>
        /// StandardPay is typed with the hourly line, and IList&lt;T&gt; is invariant, so this list
        /// can't be assigned to IEmployeePaymentTemplate.Lines even though each hourly line is a
        /// financial line; items must be copied into a new list.
        /// </summary>
        IList<IEmployeePaymentTemplateHourlyLine> StandardPay { get; set; }
    }

    public interface IEmployeePaymentSummary
    {
        Guid SessionId { get; set; }
    }

    /// <summary>
    /// Nothing here ties TotalHours or TotalAmount to the sums over Lines.
    /// </summary>
    public interface IEmployeePaymentTemplate
    {
        int EmployeeId { get; set; }
        decimal SuperAmount { get; set; }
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

    /// <summary>
    /// Adds no members, so every hourly line can be used wherever a financial line is expected.
    /// </summary>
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

    public interface ISuperannuationFund
    {
        string Name { get; set; }
    }

    /// <summary>
    /// Extends IBatchPaymentStatusProjection, so it also carries BatchPaymentId and Status beside
    /// EventId and Amount.
    /// </summary>
    public interface ISuperBatchPayment : IBatchPaymentStatusProjection
    {
        int EventId { get; set; }
        decimal Amount { get; set; }
    }

    public interface IPayRun
    {
        int PayRunId { get; set; }
        /// <summary>
        /// PaymentDate is a non-nullable DateTime, so an unset date reads as DateTime.MinValue, not
        /// null.
        /// </summary>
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
        /// <summary>
        /// A percentage of the pays.
        /// </summary>
        decimal SuperannuationGuaranteeRate { get; set; }
    }

    public interface IPaySuperannuationEvent
    {
        int EventId { get; set; }
        int AccountId { get; set; }
        /// <summary>
        /// Holds two separate account ids, AccountId and PayableAccountId, beside the per-employee
        /// Summaries.
        /// </summary>
        int PayableAccountId { get; set; }
        IList<IPaySuperannuationSummary> Summaries { get; set; }
    }

    public interface IPaySuperannuationSummary
    {
        int EmployeeId { get; set; }
        decimal Amount { get; set; }
    }

    /// <summary>
    /// Extends IPayrollTimesheetSummaryProjection, so each entry carries EmployeeId,
    /// PayrollCategoryId and Hours plus its own Date.
    /// </summary>
    public interface ITimesheetEntry : IPayrollTimesheetSummaryProjection
    {
        DateTime Date { get; set; }
    }
}
