/*
 * Declares payroll results: a sync flag, validation returns, and the concrete single touch payroll
 * data result.
 */
namespace VALNEVIK.Huxley.ApplicationServices.Payroll
{
    public class EmployeePaySuperSyncResult
    {
        public bool IsSynced { get; set; }
    }

    public class PayRunValidationService
    {
        public class PayRunValidationContainerReturn
        {
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
    }

    /// <summary>
    /// Implements ISingleTouchPayrollDataValidationResult with auto-properties, so each of the
    /// three lists is null until assigned and has to be created before errors are added.
    /// </summary>
    public class SingleTouchPayrollDataValidationResult : ISingleTouchPayrollDataValidationResult
    {
        public IList<IValidationResult> BusinessErrors { get; set; }
        public IList<IValidationResult> PayrunErrors { get; set; }
        public IList<IValidationResult> EmployeeErrors { get; set; }
    }

    public class SingleTouchPayrollProcessReturn
    {
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
    }

    public class SuperFundDetailProcessReturn
    {
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
    }
}
