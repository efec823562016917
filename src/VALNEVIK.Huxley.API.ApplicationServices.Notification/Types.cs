namespace VALNEVIK.Huxley.API.ApplicationServices.Notification
{
    public interface INotificationContainer
    {
    }

    public interface ISentEmailLogContainer
    {
    }
}
