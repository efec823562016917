namespace VALNEVIK.ARLive.Services
{
    public class CategoryDetailContainerService : ContainerService<ICategoryContainer, ICategoryDetailContainerResult>
    {
        protected override void Process(ICategoryContainer container, IExecutionContext context, ICategoryDetailContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
