/*
 * Prepares a new pay run. It gathers employees, payroll settings and, when UsesTimesheets is true,
 * timesheet summaries into reference data. PayRunTemplateContainerService then builds the employee
 * payment templates from that data. The result also reports whether a pay run document is already
 * active and whether the settings put the super guarantee in the pay run.
 */
namespace VALNEVIK.ARLive.Services
{
    public class StartPayRunContainerService : ContainerService<IStartPayRunContainer, IStartPayRunContainerResult>
    {
        /// <summary>
        /// Static readonly, so the array is built once and shared by every instance.
        /// </summary>
        internal static readonly BusinessRule<IStartPayRunContainer>[] ParameterRules =
        {
            new BusinessRule<IStartPayRunContainer>(ValidationCodes.PayRun_Parameters_Required, Severity.Error, "A pay run needs its parameters.",
                (container, context) => container.PayRunParameters == null)
        };

        public override IEnumerable<BusinessRule<IStartPayRunContainer>> Rules => ParameterRules;

        /// <summary>
        /// When an override returns true, Process loads timesheet summaries. Otherwise they stay
        /// null.
        /// </summary>
        protected virtual bool UsesTimesheets => false;

        protected override void Process(IStartPayRunContainer container, IExecutionContext context, IStartPayRunContainerResult result)
        {
            var reference = ARLiveDynamicType<IPayRunTemplateReferenceDataContainer>.NewInstance();
            reference.PayRunParameters = container.PayRunParameters;
            reference.Employees = context.Connection.Select<IEmployee>(Tables.Employee);
            reference.TimesheetSummaries = UsesTimesheets ? InitiatePayRunContainerService.Summaries(container.PayRunParameters, context) : null;
            reference.PayrollSettings = InitiatePayRunContainerService.Settings(context);
            result.PayRun = ARLiveDynamicType<IPayRun>.NewInstance();
            result.PayRun.PaymentDate = container.PayRunParameters.PaymentDate;
            result.PayRun.EmployeePaymentTemplates = new PayRunTemplateContainerService().ProcessContainer(reference, context, true).EmployeePaymentTemplates;
            result.PayRunParameters = container.PayRunParameters;
            result.ReferenceDataContainer = reference;
            // HasActivePayRun is true whenever LoadPayRunDocument returns a document.
            result.HasActivePayRun = new PayRunDocumentContainerService().LoadPayRunDocument(context) != null;
            // The == true treats missing settings or a null flag as false.
            result.MigratingSuperannuationGuaranteeInPayrun = reference.PayrollSettings?.SuperannuationGuaranteeInPayRun == true;
        }
    }
}
