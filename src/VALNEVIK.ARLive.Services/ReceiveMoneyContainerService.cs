namespace VALNEVIK.ARLive.Services
{
    public class ReceiveMoneyContainerService : ContainerService<IReceiveMoneyContainer, IReceiveMoneyContainerResult>
    {
        protected override void Process(IReceiveMoneyContainer container, IExecutionContext context, IReceiveMoneyContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
