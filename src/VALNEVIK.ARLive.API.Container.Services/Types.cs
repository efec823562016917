/*
 * Declares the result interfaces that container services return. Each extends IContainerResult, so
 * each carries validation results besides its own fields. Several add nothing and serve only to
 * type a service's result. The base container service's default NewResult makes them as
 * ARLiveDynamicType proxies. On such a proxy any property that Process leaves unset reads as its
 * type's default: 0, false, Guid.Empty or null. These interfaces sit in a VALNEVIK namespace, so
 * the JSON converter reads them into proxies. It also writes them with their inherited
 * ValidationResults included.
 */
namespace VALNEVIK.ARLive.API.Container.Services
{
    /// <summary>
    /// Adds no members, like the other empty interfaces here: a service typed by it returns only
    /// validation results.
    /// </summary>
    public interface IAccountContainerResult : IContainerResult
    {
    }

    public interface ICategoryDetailContainerResult : IContainerResult
    {
    }

    public interface ICompanyDefaultFormContainerResult : IContainerResult
    {
    }

    public interface ICompanySendEmailProfileContainerResult : IContainerResult
    {
    }

    public interface IInitiatePayRunContainerResult : IContainerResult
    {
        IPayrollSettings PayrollSettings { get; set; }
        /// <summary>
        /// On a proxy result, bools read false until set, so false alone doesn't show whether
        /// processing ran or found the value false.
        /// </summary>
        bool PayrollSetupStatus { get; set; }
        IList<IPayrollTimesheetSummaryProjection> PayrollTimesheetSummaries { get; set; }
        IPayRunParameters PayRunParameters { get; set; }
        IPayRunParameters SavedPayRunDocumentParameters { get; set; }
        bool PayRunActiveInOldStack { get; set; }
    }

    public interface IPayRunValidationContainerResult : IContainerResult
    {
    }

    public interface IPaySuperannuationContainerResult : IContainerResult
    {
        IPaySuperannuationEvent PaySuperannuationEvent { get; set; }
        IList<IPaySuperannuationSummary> PaySuperannuationSummaryList { get; set; }
        int NextEventId { get; set; }
        ISuperBatchPayment BatchPayment { get; set; }
    }

    public interface IPaymentSummaryAssistantContainerServiceResult : IContainerResult
    {
        /// <summary>
        /// PaymentSummaryAssistantContainerService sets this to the same summary objects it
        /// inserted, each already stamped with the session id below.
        /// </summary>
        IEnumerable<IEmployeePaymentSummary> EmployeePaymentSummaries { get; set; }
        /// <summary>
        /// Set to a Guid made once per processed batch and stamped on every summary in it; it stays
        /// Guid.Empty on a proxy result when Process doesn't run.
        /// </summary>
        Guid EmployeePaymentSummariesSessionId { get; set; }
    }

    /// <summary>
    /// Joins the validation results with the payment identification result's members; on a proxy
    /// both sets live in one dictionary and are all written to JSON.
    /// </summary>
    public interface IPaymentValidationContainerResult : IContainerResult, IPaymentIdentificationContainerResult
    {
    }

    public interface IPreferencesContainerResult : IContainerResult
    {
    }

    public interface IProfitSplitContainerResult : IContainerResult
    {
        IProfitSplit ProfitSplit { get; set; }
        int ProfitSplitId { get; set; }
    }

    public interface IPurchaseBillEventContainerResult : IContainerResult
    {
        int SavedPurchaseId { get; set; }
        int SavedCardId { get; set; }
        int SavedEventId { get; set; }
        Guid SavedLifecycleUid { get; set; }
        /// <summary>
        /// Nullable here, unlike ISaleEventContainerResult.SavedUid: unset on a proxy it reads null
        /// rather than Guid.Empty.
        /// </summary>
        Guid? SavedUid { get; set; }
    }

    public interface IReceiveMoneyContainerResult : IContainerResult
    {
        int UpdatedCashReceiptId { get; set; }
        int LastCreatedEventId { get; set; }
    }

    public interface IRecordJournalContainerResult : IContainerResult
    {
        IEnumerable<int> RecordJournalIds { get; set; }
    }

    public interface IRegisterEmployeesWithLiveSuperContainerResult : IContainerResult
    {
    }

    /// <summary>
    /// On a proxy result, any id left unset reads 0 and the uid reads Guid.Empty.
    /// </summary>
    public interface ISaleEventContainerResult : IContainerResult
    {
        int SavedSaleId { get; set; }
        int SavedCardId { get; set; }
        int SavedEventId { get; set; }
        Guid SavedUid { get; set; }
    }

    public interface ISingleTouchPayrollReadinessCheckContainerResult : IContainerResult
    {
    }

    public interface ISpendMoneyContainerResult : IContainerResult
    {
        Guid UpdatedCashPaymentUid { get; set; }
        int UpdatedCashPaymentId { get; set; }
        int LastCreatedEventId { get; set; }
        Guid LifecycleUID { get; set; }
    }

    public interface IStartNewFinancialYearContainerResult : IContainerResult
    {
    }

    public interface IStartPayRunContainerResult : IContainerResult
    {
        bool HasActivePayRun { get; set; }
        IPayRun PayRun { get; set; }
        IPayRunParameters PayRunParameters { get; set; }
        IPayRunTemplateReferenceDataContainer ReferenceDataContainer { get; set; }
        bool MigratingSuperannuationGuaranteeInPayrun { get; set; }
    }

    public interface ISuperannuationFundContainerResult : IContainerResult
    {
    }

    public interface IValidationContainerResult : IContainerResult
    {
    }

    public interface IAuthorisePaymentContainerResult : IContainerResult
    {
        ISuperBatchPayment BatchPayment { get; set; }
    }

    public interface ICompanySendEmailProfileQueryResult : IContainerResult
    {
        ICompanySendEmailProfile CompanySendEmailProfile { get; set; }
        IList<ICompanySendEmailProfile> CompanySendEmailProfiles { get; set; }
    }

    public interface IExecutePayRunContainerResult : IContainerResult
    {
        IPayRunSummary PayRunSummary { get; set; }
    }

    public interface IFeatureToggleContainerResult : IContainerResult
    {
        /// <summary>
        /// Read from JSON, the values arrive as JsonElement, because the serializer gives
        /// object-typed values that way.
        /// </summary>
        IDictionary<string, object> FeatureSettingsDict { get; set; }
    }

    public interface ILiveServicesRegistrationContainerResult : IContainerResult
    {
        ILiveServiceRegisterStatus LiveServiceRegisterStatus { get; set; }
        ISuperServiceAvailabilityStatus SuperServiceAvailabilityStatus { get; set; }
    }

    public interface IManagePaymentsContainerResult : IContainerResult
    {
        IList<IBatchPaymentStatusProjection> RefreshedBatchPaymentStatus { get; set; }
    }

    public interface INotificationContainerResult : IContainerResult
    {
        bool WasSent { get; set; }
    }

    public interface IOnlineInvoiceContainerResult : IContainerResult
    {
        string PrivateUrl { get; set; }
    }

    /// <summary>
    /// Like the payment validation result, it merges two interfaces, and the serializer writes the
    /// properties of both.
    /// </summary>
    public interface IPayBillOnlineDataContainerResult : IContainerResult, IPayBillOnlineData
    {
    }

    public interface IPayRunTemplateContainerResult : IContainerResult
    {
        IList<IEmployeePaymentTemplate> EmployeePaymentTemplates { get; set; }
        bool NeedCheckSGAmountForUnderEighteenEmployee { get; set; }
    }

    public interface IRollbackFinancialYearContainerResult : IContainerResult
    {
        int CurrentYear { get; set; }
        int PreviousYear { get; set; }
    }

    public interface ISentEmailLogContainerResult : IContainerResult
    {
        IList<ISentEmailLogProjection> SentEmailLogProjections { get; set; }
    }

    public interface ISingleTouchPayrollDataValidationContainerResult : IContainerResult, ISingleTouchPayrollDataValidationResult
    {
    }
}
