namespace VALNEVIK.ARLive.Services
{
    public class NotificationContainerService : ContainerService<INotificationContainer, INotificationContainerResult>
    {
        protected override void Process(INotificationContainer container, IExecutionContext context, INotificationContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
