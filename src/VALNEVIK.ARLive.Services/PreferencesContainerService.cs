namespace VALNEVIK.ARLive.Services
{
    public class PreferencesContainerService : ContainerService<IPreferencesContainer, IPreferencesContainerResult>
    {
        protected override void Process(IPreferencesContainer container, IExecutionContext context, IPreferencesContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
