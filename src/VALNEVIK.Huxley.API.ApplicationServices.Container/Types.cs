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

    public interface IPayEmployeeTemplateContainer
    {
    }

    public interface IPayRunContainer
    {
    }

    public interface IPayRunTemplateReferenceDataContainer
    {
    }

    public interface IPayRunValidationContainer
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
