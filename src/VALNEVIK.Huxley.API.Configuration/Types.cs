/*
 * Declares the settings interface holding the online services' base URLs.
 */
namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// Base URLs of the online services.
    /// </summary>
    public interface IHuxleyConfigurationSettings
    {
        /// <summary>
        /// Each is a plain string; nothing here checks its format or a trailing slash.
        /// </summary>
        string LiveSuperApiUrl { get; set; }
        string TrinityApiUrl { get; set; }
        string PopeyeApiUrl { get; set; }
        string NotificationApiUrl { get; set; }
        string FeatureToggleApiUrl { get; set; }
        string OnlineInvoiceApiUrl { get; set; }
        string MerchantConfigApiUrl { get; set; }
        string StpApiUrl { get; set; }
    }
}
