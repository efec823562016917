namespace VALNEVIK.ARLive.Services
{
    public class SuperannuationFundContainerService : ContainerService<ISuperannuationFundContainer, ISuperannuationFundContainerResult>
    {
        protected override void Process(ISuperannuationFundContainer container, IExecutionContext context, ISuperannuationFundContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
