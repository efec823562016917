/*
 * Prepares the start of a pay run using the parameter rules of StartPayRunContainerService.
 * Process gathers the payroll settings, the period's timesheet hours and any saved in-progress pay
 * run document. Settings is also used by ExecutePayRunContainerService.
 */
namespace VALNEVIK.ARLive.Services
{
    public class InitiatePayRunContainerService : ContainerService<IStartPayRunContainer, IInitiatePayRunContainerResult>
    {
        public override IEnumerable<BusinessRule<IStartPayRunContainer>> Rules => StartPayRunContainerService.ParameterRules;

        public IPayRunStatus GetPayRunStatus(IExecutionContext context)
        {
            var status = ARLiveDynamicType<IPayRunStatus>.NewInstance();
            // A pay run counts as active whenever a pay run document is stored, whichever user
            // saved it.
            status.IsActive = new PayRunDocumentContainerService().LoadPayRunDocument(context) != null;
            return status;
        }

        public IList<IPayrollTimesheetSummaryProjection> LoadTimesheets(IStartPayRunContainer container, IExecutionContext context, bool ignoreWarnings)
        {
            // Runs the whole container pipeline, and through it the rules, just to return the
            // timesheet summaries.
            return ProcessContainer(container, context, ignoreWarnings).PayrollTimesheetSummaries;
        }

        internal static IPayrollSettings Settings(IExecutionContext context)
        {
            // Only the first settings row is used; null when none is stored.
            return context.Connection.Select<IPayrollSettings>(Tables.PayrollSettings).FirstOrDefault();
        }

        internal static IList<IPayrollTimesheetSummaryProjection> Summaries(IPayRunParameters parameters, IExecutionContext context)
        {
            // Both ends of the period are inclusive. Hours are summed for each pair of employee
            // and payroll category, so entries of 7.5 and 4 hours for employee 3 in category 2
            // give one summary of 11.5.
            return context.Connection.Select<ITimesheetEntry>(Tables.Timesheet)
                .Where(t => t.Date >= parameters.PayPeriodStart && t.Date <= parameters.PayPeriodEnd)
                .GroupBy(t => (t.EmployeeId, t.PayrollCategoryId), (key, entries) =>
                {
                    var summary = ARLiveDynamicType<IPayrollTimesheetSummaryProjection>.NewInstance();
                    (summary.EmployeeId, summary.PayrollCategoryId, summary.Hours) = (key.EmployeeId, key.PayrollCategoryId, entries.Sum(t => t.Hours));
                    return summary;
                }).ToList();
        }

        protected override void Process(IStartPayRunContainer container, IExecutionContext context, IInitiatePayRunContainerResult result)
        {
            var document = new PayRunDocumentContainerService().LoadPayRunDocument(context);
            result.PayrollSettings = Settings(context);
            // False exactly when no settings row is stored, in which case PayrollSettings is null
            // as well.
            result.PayrollSetupStatus = result.PayrollSettings != null;
            result.PayrollTimesheetSummaries = Summaries(container.PayRunParameters, context);
            result.PayRunParameters = container.PayRunParameters;
            // Null when no pay run document is saved.
            result.SavedPayRunDocumentParameters = document?.PayRunParameters;
            // A pay run that another user saved is in progress elsewhere.
            result.PayRunActiveInOldStack = document != null && document.UserName != context.CurrentUserName;
        }
    }
}
