namespace VALNEVIK.Huxley.API.ApplicationServices.OnlinePayments
{
    public interface IInvoiceControlsResult : IMerchantConfigContainerResult
    {
    }

    public interface IMerchantConfigContainer
    {
        MerchantConfigForService ServiceName { get; set; }
    }

    public interface IOnlineInvoiceContainer
    {
    }

    public interface IOnlinePaymentSettingsResult : IMerchantConfigContainerResult
    {
    }

    public interface IPayBillOnlineData
    {
        string Label { get; set; }
        string MessageContent { get; set; }
        string MessageTitle { get; set; }
        string Url { get; set; }
    }

    public interface IPayBillOnlineDataContainer
    {
    }

    public class PayBillOnlineData : IPayBillOnlineData
    {
        public string Label { get; set; }
        public string MessageContent { get; set; }
        public string MessageTitle { get; set; }
        public string Url { get; set; }
    }

    public interface IMerchantConfigContainerResult : IContainerResult
    {
    }
}
