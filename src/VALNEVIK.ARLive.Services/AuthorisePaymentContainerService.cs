namespace VALNEVIK.ARLive.Services
{
    public class AuthorisePaymentContainerService : ContainerService<IAuthorisePaymentContainer, IAuthorisePaymentContainerResult>
    {
        protected override void Process(IAuthorisePaymentContainer container, IExecutionContext context, IAuthorisePaymentContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
