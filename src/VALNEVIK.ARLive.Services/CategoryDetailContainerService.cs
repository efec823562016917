namespace VALNEVIK.ARLive.Services
{
    public class CategoryDetailContainerService : ContainerService<ICategoryContainer, ICategoryDetailContainerResult>
    {
        protected override void Process(ICategoryContainer container, IExecutionContext context, ICategoryDetailContainerResult result)
        {
            container.Category.CategoryId = context.Connection.Insert(Tables.Category, container.Category);
        }
    }
}
