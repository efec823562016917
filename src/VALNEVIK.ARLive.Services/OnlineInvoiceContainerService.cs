namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Reads the private URL of the container's sale's online invoice from the online invoice service.
    /// </summary>
    public class OnlineInvoiceContainerService : ContainerService<IOnlineInvoiceContainer, IOnlineInvoiceContainerResult>
    {
        protected override void Process(IOnlineInvoiceContainer container, IExecutionContext context, IOnlineInvoiceContainerResult result)
        {
            result.PrivateUrl = new OnlineServiceClient(context.Configuration.OnlineInvoiceApiUrl)
                .Get<IOnlineInvoiceContainerResult>($"{context.Licence.DataFileGuid}/{container.SaleUid}")?.PrivateUrl;
        }
    }
}
