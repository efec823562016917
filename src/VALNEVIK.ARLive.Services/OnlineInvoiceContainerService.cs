namespace VALNEVIK.ARLive.Services
{
    public class OnlineInvoiceContainerService : ContainerService<IOnlineInvoiceContainer, IOnlineInvoiceContainerResult>
    {
        protected override void Process(IOnlineInvoiceContainer container, IExecutionContext context, IOnlineInvoiceContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
