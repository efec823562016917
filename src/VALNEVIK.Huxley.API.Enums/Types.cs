namespace VALNEVIK.Huxley.API.Enums
{
    public enum CompanyDefaultFormType
    {
        Invoice,
        Quote,
        Statement,
        PurchaseOrder
    }

    public enum MerchantConfigForService
    {
        OnlinePayment,
        InvoiceControl
    }

    public enum ServiceRegistrationForService
    {
        LiveSuper,
        LiveService
    }
}
