namespace VALNEVIK.ARLive.Services
{
    public class AccountContainerService : ContainerService<IAccountContainer, IAccountContainerResult>
    {
        protected override void Process(IAccountContainer container, IExecutionContext context, IAccountContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
