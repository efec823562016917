/*
 * Builds three error lists for a pay run, at business, pay-run and employee level. Each list is a
 * set of checks turned into results by Errors. The method only reports and saves nothing itself.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Checks a pay run's single-touch payroll data.
    /// </summary>
    public class SingleTouchPayrollDataValidationContainerService : ContainerService<IExecutePayRunContainer, ISingleTouchPayrollDataValidationContainerResult>
    {
        protected override void Process(IExecutePayRunContainer container, IExecutionContext context, ISingleTouchPayrollDataValidationContainerResult result)
        {
            var payRun = container.PayRun;
            // A null pay run or template list is treated as having no templates. The employee list
            // is then empty, and the no-employees error is raised.
            var templates = payRun?.EmployeePaymentTemplates ?? new List<IEmployeePaymentTemplate>();
            result.BusinessErrors = Errors(context.CompanyName, (string.IsNullOrWhiteSpace(SendPayEventContainerService.Abn(context)), ValidationCodes.Stp_Business_Abn_Required));
            // A missing pay run and a default PaymentDate both count as a missing payment date.
            result.PayrunErrors = Errors(payRun?.PayRunId, ((payRun?.PaymentDate ?? default) == default, ValidationCodes.Stp_PayRun_Payment_Date_Required),
                (templates.Count == 0, ValidationCodes.Stp_PayRun_Has_No_Employees));
            // An employee who can't be loaded gets only Stp_Employee_Doesnt_Exist. A loaded
            // employee can get both the tax-file-number and birth-date errors, and every result
            // has the employee id as its subject.
            result.EmployeeErrors = templates.SelectMany(t => context.Connection.Get<IEmployee>(Tables.Employee, t.EmployeeId) is { } employee
                ? Errors(t.EmployeeId, (string.IsNullOrWhiteSpace(employee.TaxFileNumber), ValidationCodes.Stp_Employee_Tax_File_Number_Required),
                    (employee.DateOfBirth == null, ValidationCodes.Stp_Employee_Birth_Date_Required))
                : Errors(t.EmployeeId, (true, ValidationCodes.Stp_Employee_Doesnt_Exist))).ToList();
        }

        /// <summary>
        /// Each check pairs a broken flag with its code, and only the broken ones become Error
        /// results on the subject. Two checks with one broken give one result.
        /// </summary>
        private static IList<IValidationResult> Errors(object subject, params (bool IsBroken, ValidationCodes Code)[] checks)
        {
            return checks.Where(c => c.IsBroken).Select(c => BusinessRule.NewResult(c.Code, Severity.Error, subject)).ToList();
        }
    }
}
