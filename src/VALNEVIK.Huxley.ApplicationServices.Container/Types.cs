/*
 * Declares result classes for the container services. Most carry an IEnumerable of
 * IValidationResult beside the data produced, such as pay runs, templates, batch payments or year
 * numbers. Several are nested in an otherwise empty class and are named as Outer.Inner, for
 * example PayRunContainerService.StartPayRunContainerResult. All use auto-properties, so
 * references read null and numbers 0 until set. Only SendPayEventContainerResult takes a value
 * through its constructor.
 */
namespace VALNEVIK.Huxley.ApplicationServices.Container
{
    public class AccountContainerService
    {
        public class AccountContainerResult
        {
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
    }

    public class ExecutePayRunContainerResult
    {
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
        public IPayRunSummary PayRunSummary { get; set; }
    }

    public class ManagePaymentsContainerResult
    {
        public IList<ISuperBatchPayment> BatchPayments { get; set; }
    }

    public class PayEmployeeTemplateContainerService
    {
        public class RecapResult
        {
            public IJournalTransaction JournalTransaction { get; set; }
        }
    }

    public class PayRunContainerService
    {
        public class CheckPayrollLoadedResult
        {
            public IPayrollSettings PayrollSettings { get; set; }
            public bool PayrollSetupStatus { get; set; }
            public IList<IPayrollTimesheetSummaryProjection> PayrollTimesheetSummaries { get; set; }
            public IPayRunParameters PayRunParameters { get; set; }
            /// <summary>
            /// SavedPayRunDocumentParameters is a second IPayRunParameters kept apart from
            /// PayRunParameters, so both sets of dates can be held at once.
            /// </summary>
            public IPayRunParameters SavedPayRunDocumentParameters { get; set; }
            public bool PayRunActiveInOldStack { get; set; }
        }
        public class DeclareStpPayRunContainerResult
        {
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
        public class PayRunDocumentContainerResult
        {
        }
        /// <summary>
        /// Carries the PayRun, its parameters and the ReferenceDataContainer together, plus two
        /// flags that read false unless set.
        /// </summary>
        public class StartPayRunContainerResult
        {
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
            public bool HasActivePayRun { get; set; }
            public IPayRun PayRun { get; set; }
            public IPayRunParameters PayRunParameters { get; set; }
            public IPayRunTemplateReferenceDataContainer ReferenceDataContainer { get; set; }
            public bool MigratingSuperannuationGuaranteeInPayrun { get; set; }
        }
    }

    public class PayRunTemplateContainerService
    {
        public class PayRunTemplateContainerResult
        {
            public IList<IEmployeePaymentTemplate> EmployeePaymentTemplates { get; set; }
            public bool NeedCheckSGAmountForUnderEighteenEmployee { get; set; }
        }
    }

    public class PaySuperannuationContainerResult
    {
        public IPaySuperannuationEvent PaySuperannuationEvent { get; set; }
        /// <summary>
        /// PaySuperannuationSummaryList is held apart from PaySuperannuationEvent.Summaries;
        /// nothing here keeps the two lists the same.
        /// </summary>
        public IList<IPaySuperannuationSummary> PaySuperannuationSummaryList { get; set; }
        public int NextEventId { get; set; }
        public ISuperBatchPayment BatchPayment { get; set; }
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
    }

    public class PaymentSummaryAssistantContainerResult
    {
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
        public IEnumerable<IEmployeePaymentSummary> EmployeePaymentSummaries { get; set; }
        /// <summary>
        /// Each IEmployeePaymentSummary has its own SessionId; this Guid reads Guid.Empty until
        /// set, and nothing here ties it to theirs.
        /// </summary>
        public Guid EmployeePaymentSummarySessionId { get; set; }
    }

    public class ProfitSplitContainerService
    {
        public class ProfitSplitContainerServiceResult
        {
            public IList<IProfitSplit> ProfitSplitList { get; set; }
            public IProfitSplit ProfitSplit { get; set; }
        }
    }

    public class RollbackFinancialYearContainerResult
    {
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
        public int CurrentYear { get; set; }
        public int PreviousYear { get; set; }
    }

    public class SendPayEventContainerResult : ISendPayEventContainerResult
    {
        /// <summary>
        /// Stores the sequence it is given as is, null included; the public setter lets it be
        /// replaced afterwards.
        /// </summary>
        public SendPayEventContainerResult(IEnumerable<IValidationResult> validationResults)
        {
            ValidationResults = validationResults;
        }

        public IEnumerable<IValidationResult> ValidationResults { get; set; }
    }
}
