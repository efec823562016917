namespace VALNEVIK.ARLive.Services
{
    public class SentEmailLogContainerService : ContainerService<ISentEmailLogContainer, ISentEmailLogContainerResult>
    {
        protected override void Process(ISentEmailLogContainer container, IExecutionContext context, ISentEmailLogContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
