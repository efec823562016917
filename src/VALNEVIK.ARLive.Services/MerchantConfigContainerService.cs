namespace VALNEVIK.ARLive.Services
{
    public class MerchantConfigContainerService : ContainerService<IMerchantConfigContainer, IMerchantConfigContainerResult>
    {
        protected override void Process(IMerchantConfigContainer container, IExecutionContext context, IMerchantConfigContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
