namespace VALNEVIK.ARLive.Services
{
    public class PayRunDocumentContainerService : ContainerService<IPayRunContainer, IContainerResult>
    {
        public void DeletePayRunDocument(IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        public IPayRunDocument LoadPayRunDocument(IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        protected override void Process(IPayRunContainer container, IExecutionContext context, IContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
