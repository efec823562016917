/*
 * Fetches the data file's sent-email log from the notification service and keeps only the entries
 * for one recipient.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Lists the notifications sent to the container's recipient.
    /// </summary>
    public class SentEmailLogContainerService : ContainerService<ISentEmailLogContainer, ISentEmailLogContainerResult>
    {
        protected override void Process(ISentEmailLogContainer container, IExecutionContext context, ISentEmailLogContainerResult result)
        {
            var sent = new OnlineServiceClient(context.Configuration.NotificationApiUrl)
                .Get<List<ISentEmailLogProjection>>(context.Licence.DataFileGuid.ToString());
            // A null reply becomes an empty list. An entry is kept only when its Recipient equals
            // the container's.
            result.SentEmailLogProjections = (sent ?? new List<ISentEmailLogProjection>()).Where(e => e.Recipient == container.Recipient).ToList();
        }
    }
}
