namespace VALNEVIK.ARLive.Services
{
    public class LiveServicesRegistrationContainerService : ContainerService<ILiveServicesRegistrationContainer, ILiveServicesRegistrationContainerResult>
    {
        protected override void Process(ILiveServicesRegistrationContainer container, IExecutionContext context, ILiveServicesRegistrationContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
