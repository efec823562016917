namespace VALNEVIK.ARLive.Services.CommandServices.SmartBills
{
    public class UpdateLinkedDocumentCommandService : ContainerService<ILinkedDocumentContainer, IContainerResult>
    {
        protected override void Process(ILinkedDocumentContainer container, IExecutionContext context, IContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
