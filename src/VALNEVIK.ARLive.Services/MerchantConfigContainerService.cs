/*
 * Reads a merchant configuration from the merchant config service by data file guid and service
 * name. The service name also picks the result type through ResultType, which both NewResult and
 * Process call, so the result object and the copied properties match.
 */
using System.Text.Json;

namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Reads the merchant configuration that the container's service name selects, into that configuration's result.
    /// </summary>
    public class MerchantConfigContainerService : ContainerService<IMerchantConfigContainer, IMerchantConfigContainerResult>
    {
        protected override IMerchantConfigContainerResult NewResult(IMerchantConfigContainer container)
        {
            // The result is created as the chosen interface type so that Process can copy that
            // type's properties onto it.
            return (IMerchantConfigContainerResult)ARLiveDynamicType.NewInstance(ResultType(container));
        }

        protected override void Process(IMerchantConfigContainer container, IExecutionContext context, IMerchantConfigContainerResult result)
        {
            var type = ResultType(container);
            var config = new OnlineServiceClient(context.Configuration.MerchantConfigApiUrl)
                .Get<JsonElement?>($"{context.Licence.DataFileGuid}/{container.ServiceName}")?.Deserialize(type, OnlineServiceClient.JsonOptions);
            // With no configuration nothing is copied and the result keeps its new defaults;
            // otherwise each property of the chosen type is copied across.
            foreach (var property in config == null ? [] : type.GetProperties())
            {
                property.SetValue(result, property.GetValue(config));
            }
        }

        private static Type ResultType(IMerchantConfigContainer container)
        {
            // OnlinePayment selects online payment settings; any other name selects invoice
            // controls.
            return container.ServiceName == MerchantConfigForService.OnlinePayment ? typeof(IOnlinePaymentSettingsResult) : typeof(IInvoiceControlsResult);
        }
    }
}
