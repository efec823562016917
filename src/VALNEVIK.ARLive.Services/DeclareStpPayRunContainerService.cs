namespace VALNEVIK.ARLive.Services
{
    public class DeclareStpPayRunContainerService : ContainerService<IDeclareStpPayRunContainer, IDeclareStpPayRunContainerResult>
    {
        protected override void Process(IDeclareStpPayRunContainer container, IExecutionContext context, IDeclareStpPayRunContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
