/*
 * Reads the online pay-bill data for a sale from the online invoice service, by data file guid and
 * sale uid, and copies its four fields into the result.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Reads what paying the container's sale online takes from its online invoice.
    /// </summary>
    public class PayBillOnlineDataContainerService : ContainerService<IPayBillOnlineDataContainer, IPayBillOnlineDataContainerResult>
    {
        protected override void Process(IPayBillOnlineDataContainer container, IExecutionContext context, IPayBillOnlineDataContainerResult result)
        {
            var data = new OnlineServiceClient(context.Configuration.OnlineInvoiceApiUrl)
                .Get<IPayBillOnlineData>($"{context.Licence.DataFileGuid}/{container.SaleUid}");
            // With no reply, all four fields are left null.
            result.Label = data?.Label;
            result.MessageTitle = data?.MessageTitle;
            result.MessageContent = data?.MessageContent;
            result.Url = data?.Url;
        }
    }
}
