namespace VALNEVIK.ARLive.Services
{
    public class StartPayRunContainerService : ContainerService<IStartPayRunContainer, IStartPayRunContainerResult>
    {
        protected override void Process(IStartPayRunContainer container, IExecutionContext context, IStartPayRunContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
