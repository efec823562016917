/*
 * Saves a category through the container pipeline and writes the id it was stored under back onto
 * it.
 */
namespace VALNEVIK.ARLive.Services
{
    public class CategoryDetailContainerService : ContainerService<ICategoryContainer, ICategoryDetailContainerResult>
    {
        protected override void Process(ICategoryContainer container, IExecutionContext context, ICategoryDetailContainerResult result)
        {
            container.Category.CategoryId = context.Connection.Save(Tables.Category, container.Category.CategoryId, container.Category);
        }
    }
}
