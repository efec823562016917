namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IEmployeePaymentSummary
    {
    }

    public interface IEmployeePaymentTemplate
    {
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
