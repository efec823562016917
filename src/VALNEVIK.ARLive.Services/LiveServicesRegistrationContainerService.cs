/*
 * Asks the super service for the status of the named service, stores that status locally and
 * returns it. The service name decides which status type is read and which result property
 * receives it.
 */
namespace VALNEVIK.ARLive.Services
{
    public class LiveServicesRegistrationContainerService : ContainerService<ILiveServicesRegistrationContainer, ILiveServicesRegistrationContainerResult>
    {
        protected override void Process(ILiveServicesRegistrationContainer container, IExecutionContext context, ILiveServicesRegistrationContainerResult result)
        {
            if (container.ServiceName == ServiceRegistrationForService.LiveSuper)
            {
                // LiveSuper reads the registration status; any other name reads the availability
                // status.
                result.LiveServiceRegisterStatus = CheckAndKeep<ILiveServiceRegisterStatus>(container, context);
            }
            else
            {
                result.SuperServiceAvailabilityStatus = CheckAndKeep<ISuperServiceAvailabilityStatus>(container, context);
            }
        }

        // Where the service holds nothing, the file is not registered and the service not available to it.
        private static T CheckAndKeep<T>(ILiveServicesRegistrationContainer container, IExecutionContext context)
        {
            var status = MSuperService.Client(context).Get<T>($"status/{container.ServiceName}") ?? ARLiveDynamicType<T>.NewInstance();
            // A row is inserted on every call, so repeated checks add rows instead of replacing
            // one.
            context.Connection.Insert(Tables.LiveServiceStatus, status);
            return status;
        }
    }
}
