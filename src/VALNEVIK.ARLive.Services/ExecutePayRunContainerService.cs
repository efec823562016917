/*
 * Finishes a pay run. After the shared pay-run rules and a payroll-settings check, Process stores
 * the pay run and its journal, deletes the saved in-progress pay run document and returns a
 * summary. PreviewJournals builds the same journal without storing anything, and
 * AddPayrollCategories adds standard pay lines to an employee.
 */
namespace VALNEVIK.ARLive.Services
{
    public class ExecutePayRunContainerService : ContainerService<IExecutePayRunContainer, IExecutePayRunContainerResult>
    {
        /// <summary>
        /// The settings check is appended to the shared rules because Journal reads
        /// WagesPayableAccountId from those settings.
        /// </summary>
        public override IEnumerable<BusinessRule<IExecutePayRunContainer>> Rules => PayRunValidationContainerService.PayRunRules<IExecutePayRunContainer>().Append(
            new BusinessRule<IExecutePayRunContainer>(ValidationCodes.Payroll_Settings_Required, Severity.Error, "The payroll settings are missing.",
                (container, context) => InitiatePayRunContainerService.Settings(context) == null));

        public IJournalTransaction PreviewJournals(IPayEmployeeTemplateContainer container, Tree<IBusinessOperation> defaultTree, bool ignoreWarnings)
        {
            var context = defaultTree.Root.Context;
            // A preview is blocked on any error, or on any result at all unless warnings are
            // ignored; a blocked preview returns null instead of a journal.
            var blocked = ValidateContainer(container, context).ValidationResults.Any(r => r.Severity == Severity.Error || !ignoreWarnings);
            return blocked ? null : Journal(container.PayRun, context);
        }

        public void AddPayrollCategories(IExecutionContext context, int employeeId, int[] payrollCategories)
        {
            var employee = context.Connection.Get<IEmployee>(Tables.Employee, employeeId);
            // Every id is checked before anything changes, so one unknown category leaves the
            // employee untouched.
            if (employee == null || payrollCategories.Any(id => context.Connection.Get<IPayrollCategory>(Tables.PayrollCategory, id) == null))
            {
                throw new ArgumentException("The employee or a payroll category does not exist.");
            }

            // A null list is replaced with an empty one so that an employee with no standard pay
            // can receive lines.
            employee.StandardPay ??= new List<IEmployeePaymentTemplateHourlyLine>();
            // Except drops categories the employee already has and repeats within the argument.
            // For example, {2, 2, 5} on an employee who already has 5 adds a single line for 2.
            foreach (var id in payrollCategories.Except(employee.StandardPay.Select(l => l.PayrollCategoryId)))
            {
                var line = ARLiveDynamicType<IEmployeePaymentTemplateHourlyLine>.NewInstance();
                line.PayrollCategoryId = id;
                employee.StandardPay.Add(line);
            }

            context.Connection.Update(Tables.Employee, employeeId, employee);
        }

        protected override void Process(IExecutePayRunContainer container, IExecutionContext context, IExecutePayRunContainerResult result)
        {
            var payRun = container.PayRun;
            // Insert's returned id is written back before the summary copies it.
            payRun.PayRunId = context.Connection.Insert(Tables.PayRun, payRun);
            context.Connection.Insert(Tables.PayRunJournal, Journal(payRun, context));
            // The in-progress document is deleted only after both inserts.
            new PayRunDocumentContainerService().DeletePayRunDocument(context);
            result.PayRunSummary = ARLiveDynamicType<IPayRunSummary>.NewInstance();
            result.PayRunSummary.PayRunId = payRun.PayRunId;
            // The summary's total is the sum of the templates' totals.
            result.PayRunSummary.TotalAmount = payRun.EmployeePaymentTemplates.Sum(t => t.TotalAmount);
        }

        // Debits each payroll category's account with its pays, and credits their total to wages payable.
        private static IJournalTransaction Journal(IPayRun payRun, IExecutionContext context)
        {
            var journal = ARLiveDynamicType<IJournalTransaction>.NewInstance();
            journal.Date = payRun.PaymentDate;
            // The lines of all employees are pooled and grouped by their payroll category's
            // account, giving one line per account. For example, pays of 1000 and 800 to one
            // account and 50 to another give lines of +1800 and +50.
            journal.Lines = payRun.EmployeePaymentTemplates.SelectMany(t => t.Lines)
                .GroupBy(l => context.Connection.Get<IPayrollCategory>(Tables.PayrollCategory, l.PayrollCategoryId).AccountId)
                .Select(g => JournalLine(g.Key, g.Sum(l => l.Amount))).ToList();
            // The credit is the negated sum of the debit lines, so the journal nets to zero; with
            // the lines above it is -1850 to wages payable.
            journal.Lines.Add(JournalLine(InitiatePayRunContainerService.Settings(context).WagesPayableAccountId, -journal.Lines.Sum(l => l.Amount)));
            return journal;
        }

        internal static IJournalLine JournalLine(int accountId, decimal amount)
        {
            var line = ARLiveDynamicType<IJournalLine>.NewInstance();
            line.AccountId = accountId;
            line.Amount = amount;
            return line;
        }
    }
}
