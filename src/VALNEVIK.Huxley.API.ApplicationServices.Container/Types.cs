namespace VALNEVIK.Huxley.API.ApplicationServices.Container
{
    public interface IAccountContainer
    {
    }

    public interface IAuthorisePaymentContainer
    {
        ISuperBatchPayment BatchPayment { get; set; }
    }

    public interface ICategoryContainer
    {
    }

    public interface ICompanyDefaultFormContainer
    {
    }

    public interface ICompanySendEmailProfileContainer
    {
    }

    public interface IDeclareStpPayRunContainer
    {
    }

    public interface IExecutePayRunContainer
    {
        IPayRun PayRun { get; set; }
    }

    public interface IFeatureToggleContainer
    {
    }

    public interface IGetBatchValidationContainer
    {
    }

    public interface ILinkedDocumentContainer
    {
        ILinkedDocument LinkedDocument { get; set; }
        bool Unlinking { get; set; }
    }

    public interface ILiveServicesRegistrationContainer
    {
        ServiceRegistrationForService ServiceName { get; set; }
    }

    public interface IManagePaymentsContainer
    {
    }

    public interface IPayEmployeeTemplateContainer : IExecutePayRunContainer
    {
    }

    public interface IPayRunContainer
    {
        IPayRun PayRun { get; set; }
        IPayRunParameters PayRunParameters { get; set; }
    }

    public interface IPayRunTemplateReferenceDataContainer
    {
        IList<IEmployee> Employees { get; set; }
        IPayRunParameters PayRunParameters { get; set; }
        IList<IPayrollTimesheetSummaryProjection> TimesheetSummaries { get; set; }
    }

    public interface IPayRunValidationContainer : IExecutePayRunContainer
    {
    }

    public interface IPayRunValidationRulesContainer
    {
    }

    public interface IPaySuperannuationContainer
    {
        IPaySuperannuationEvent PaySuperannuationEvent { get; set; }
        string AuthenticationToken { get; set; }
    }

    public interface IPaymentIdentificationContainer
    {
    }

    public interface IPreferencesContainer
    {
    }

    public interface IProfitSplitContainer
    {
    }

    public interface IPurchaseBillContainer
    {
    }

    public interface IReceiveMoneyContainer
    {
        ICashReceiptEvent CashReceiptEvent { get; set; }
    }

    public interface IRecordJournalContainer
    {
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
    }

    public interface ISingleTouchPayrollContainer
    {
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
    }

    public interface IValidationContainer
    {
    }

    public interface IValidationRulesContainer
    {
    }
}
