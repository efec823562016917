namespace VALNEVIK.ARLive.Services
{
    public class FeatureToggleContainerService : ContainerService<IFeatureToggleContainer, IFeatureToggleContainerResult>
    {
        protected override void Process(IFeatureToggleContainer container, IExecutionContext context, IFeatureToggleContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
