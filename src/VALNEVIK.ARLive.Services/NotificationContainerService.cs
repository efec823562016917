/*
 * Checks that the notification has a recipient, then posts the container to the notification
 * service under the data file's guid and reports whether the service answered.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Sends the container's notification through the notification service, which keeps it in the company's email log.
    /// </summary>
    public class NotificationContainerService : ContainerService<INotificationContainer, INotificationContainerResult>
    {
        public override IEnumerable<BusinessRule<INotificationContainer>> Rules => new[]
        {
            new BusinessRule<INotificationContainer>(ValidationCodes.Notification_Recipient_Required, Severity.Error, "A notification needs its recipient.",
                (container, context) => string.IsNullOrEmpty(container.Recipient))
        };

        protected override void Process(INotificationContainer container, IExecutionContext context, INotificationContainerResult result)
        {
            // WasSent is true when the service returns a sent-email log entry; a null reply counts
            // as not sent.
            result.WasSent = new OnlineServiceClient(context.Configuration.NotificationApiUrl)
                .Post<ISentEmailLogProjection>(context.Licence.DataFileGuid.ToString(), container) != null;
        }
    }
}
