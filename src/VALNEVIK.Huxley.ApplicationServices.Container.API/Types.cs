/*
 * Declares results for payment identification, sending a pay event and single touch payroll data
 * checks, the last sorting validation results into business, pay run and employee lists.
 */
namespace VALNEVIK.Huxley.ApplicationServices.Container.API
{
    public interface IPaymentIdentificationContainerResult
    {
        string Status { get; set; }
        IList<string> Reasons { get; set; }
        string ErrorMessage { get; set; }
    }

    public interface ISendPayEventContainerResult : IContainerResult
    {
    }

    public interface ISingleTouchPayrollDataValidationResult
    {
        IList<IValidationResult> BusinessErrors { get; set; }
        IList<IValidationResult> PayrunErrors { get; set; }
        IList<IValidationResult> EmployeeErrors { get; set; }
    }
}
