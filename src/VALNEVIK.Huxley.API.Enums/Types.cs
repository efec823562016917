/*
 * Declares three choice enums; the first member of each has value 0 and so is its default.
 */
namespace VALNEVIK.Huxley.API.Enums
{
    public enum CompanyDefaultFormType
    {
        Invoice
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
