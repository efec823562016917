/*
 * Declares the input shapes for the application operations: each interface groups the values for
 * one kind of request, such as an entity to save, an id plus who acts, or an authentication token
 * for an online service. None has behaviour, so any class with matching public properties can
 * implement one. A single class may implement several whose members coincide. Several declare no
 * members at all and act only as types.
 */
namespace VALNEVIK.Huxley.API.ApplicationServices.Container
{
    public interface IAccountContainer
    {
        IAccount Account { get; set; }
    }

    public interface IAuthorisePaymentContainer
    {
        ISuperBatchPayment BatchPayment { get; set; }
    }

    public interface ICategoryContainer
    {
        ICategory Category { get; set; }
    }

    public interface ICompanyDefaultFormContainer
    {
        ICompanyDefaultForm CompanyDefaultForm { get; set; }
    }

    public interface ICompanySendEmailProfileContainer
    {
        ICompanySendEmailProfile CompanySendEmailProfile { get; set; }
    }

    /// <summary>
    /// PayRunId is an int, so an unset id reads 0 rather than null; DeclaredBy is a plain string.
    /// </summary>
    public interface IDeclareStpPayRunContainer
    {
        int PayRunId { get; set; }
        string DeclaredBy { get; set; }
    }

    public interface IExecutePayRunContainer
    {
        IPayRun PayRun { get; set; }
    }

    /// <summary>
    /// Declares no members, so it works only as a type and any class implements it with no code;
    /// the same holds for each other empty container here.
    /// </summary>
    public interface IFeatureToggleContainer
    {
    }

    /// <summary>
    /// ValidationErrors is a plain list of strings, not IValidationResult items, so it carries no
    /// code or severity.
    /// </summary>
    public interface IGetBatchValidationContainer
    {
        int BatchPaymentId { get; set; }
        IList<string> ValidationErrors { get; set; }
    }

    public interface ILinkedDocumentContainer
    {
        ILinkedDocument LinkedDocument { get; set; }
        /// <summary>
        /// Unlinking travels with the document rather than as a separate request type; in a plain
        /// auto-property implementation it starts false.
        /// </summary>
        bool Unlinking { get; set; }
    }

    public interface ILiveServicesRegistrationContainer
    {
        ServiceRegistrationForService ServiceName { get; set; }
    }

    public interface IManagePaymentsContainer
    {
    }

    /// <summary>
    /// Inherits PayRun from IExecutePayRunContainer and adds nothing, so any implementation can be
    /// passed where IExecutePayRunContainer is expected; IPayRunValidationContainer does the same.
    /// </summary>
    public interface IPayEmployeeTemplateContainer : IExecutePayRunContainer
    {
    }

    /// <summary>
    /// Declares its own PayRun rather than inheriting IExecutePayRunContainer, so the two types are
    /// unrelated; a class implementing both meets both with one public PayRun property.
    /// </summary>
    public interface IPayRunContainer
    {
        IPayRun PayRun { get; set; }
        IPayRunParameters PayRunParameters { get; set; }
    }

    /// <summary>
    /// Groups the employees, pay run dates, timesheet summaries and payroll settings as one value;
    /// StartPayRunContainerResult carries it as ReferenceDataContainer.
    /// </summary>
    public interface IPayRunTemplateReferenceDataContainer
    {
        IList<IEmployee> Employees { get; set; }
        IPayRunParameters PayRunParameters { get; set; }
        IList<IPayrollTimesheetSummaryProjection> TimesheetSummaries { get; set; }
        IPayrollSettings PayrollSettings { get; set; }
    }

    public interface IPayRunValidationContainer : IExecutePayRunContainer
    {
    }

    public interface IPayRunValidationRulesContainer
    {
    }

    /// <summary>
    /// IRegisterEmployeesWithLiveSuperContainer declares the same two members with no shared base,
    /// so one class can implement both but neither type converts to the other.
    /// </summary>
    public interface IPaySuperannuationContainer
    {
        IPaySuperannuationEvent PaySuperannuationEvent { get; set; }
        string AuthenticationToken { get; set; }
    }

    /// <summary>
    /// Both values are strings, so leading zeros in either are kept as typed.
    /// </summary>
    public interface IPaymentIdentificationContainer
    {
        string Bsb { get; set; }
        string AccountNumber { get; set; }
    }

    public interface IPreferencesContainer
    {
        IPreferences Preferences { get; set; }
    }

    public interface IProfitSplitContainer
    {
        IProfitSplit ProfitSplit { get; set; }
    }

    public interface IPurchaseBillContainer
    {
        IPurchaseEvent PurchaseEvent { get; set; }
    }

    public interface IReceiveMoneyContainer
    {
        ICashReceiptEvent CashReceiptEvent { get; set; }
    }

    public interface IRecordJournalContainer
    {
        IList<IRecordJournal> RecordJournals { get; set; }
    }

    public interface IRegisterEmployeesWithLiveSuperContainer
    {
        IPaySuperannuationEvent PaySuperannuationEvent { get; set; }
        string AuthenticationToken { get; set; }
    }

    public interface IRollbackFinancialYearContainer
    {
    }

    public interface ISaleEventContainer
    {
        ISaleEvent SaleEvent { get; set; }
    }

    public interface ISalesNumberingContainer
    {
    }

    public interface ISendPayEventContainer
    {
        int PayRunId { get; set; }
        string AuthenticationToken { get; set; }
    }

    public interface ISingleTouchPayrollContainer
    {
        string AuthenticationToken { get; set; }
    }

    public interface ISpendMoneyContainer
    {
        ICashPaymentEvent CashPaymentEvent { get; set; }
    }

    public interface IStartNewFinancialYearContainer
    {
    }

    public interface IStartPayRunContainer
    {
        IPayRunParameters PayRunParameters { get; set; }
    }

    public interface ISuperannuationFundContainer
    {
        ISuperannuationFund SuperannuationFund { get; set; }
    }

    /// <summary>
    /// Container is typed object, so any container instance can be held; reading it back needs a
    /// cast or type test.
    /// </summary>
    public interface IValidationContainer
    {
        object Container { get; set; }
    }

    /// <summary>
    /// Names a container by string only, with no reference to an instance.
    /// </summary>
    public interface IValidationRulesContainer
    {
        string ContainerName { get; set; }
    }
}
