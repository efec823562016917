/*
 * Declares the notification and sent email log inputs: a recipient, and for notifications a
 * subject.
 */
namespace VALNEVIK.Huxley.API.ApplicationServices.Notification
{
    public interface INotificationContainer
    {
        string Recipient { get; set; }
        string Subject { get; set; }
    }

    public interface ISentEmailLogContainer
    {
        string Recipient { get; set; }
    }
}
