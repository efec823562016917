/*
 * Declares the shapes for merchant configuration lookups and online invoice payment. Containers
 * are keyed by a service choice or a sale's Guid. Two results extend
 * IMerchantConfigContainerResult, and the message data for paying a bill online has one plain
 * implementation.
 */
namespace VALNEVIK.Huxley.API.ApplicationServices.OnlinePayments
{
    /// <summary>
    /// ShowPayNowButton reads false unless set; because it extends IMerchantConfigContainerResult,
    /// an implementation can be handled through that base type.
    /// </summary>
    public interface IInvoiceControlsResult : IMerchantConfigContainerResult
    {
        bool ShowPayNowButton { get; set; }
    }

    public interface IMerchantConfigContainer
    {
        MerchantConfigForService ServiceName { get; set; }
    }

    public interface IOnlineInvoiceContainer
    {
        Guid SaleUid { get; set; }
    }

    public interface IOnlinePaymentSettingsResult : IMerchantConfigContainerResult
    {
        string MerchantId { get; set; }
    }

    public interface IPayBillOnlineData
    {
        string Label { get; set; }
        string MessageContent { get; set; }
        string MessageTitle { get; set; }
        string Url { get; set; }
    }

    /// <summary>
    /// Holds the same single SaleUid as IOnlineInvoiceContainer but is a separate type, so neither
    /// converts to the other.
    /// </summary>
    public interface IPayBillOnlineDataContainer
    {
        Guid SaleUid { get; set; }
    }

    /// <summary>
    /// Plain auto-properties with no checks; each string is null until assigned.
    /// </summary>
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
