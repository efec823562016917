namespace VALNEVIK.ARLive.Services
{
    public class PurchaseBillContainerService : ContainerService<IPurchaseBillContainer, IPurchaseBillEventContainerResult>
    {
        protected override void Process(IPurchaseBillContainer container, IExecutionContext context, IPurchaseBillEventContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
