/*
 * Declares a notification result with validation results and whether it was sent.
 */
namespace VALNEVIK.Huxley.ApplicationServices.Notification
{
    public class NotificationContainerResult
    {
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
        public bool WasSent { get; set; }
    }
}
