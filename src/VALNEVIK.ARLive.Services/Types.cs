/*
 * Declares a result type that adds no members to IContainerResult.
 */
namespace VALNEVIK.ARLive.Services
{
    public interface IDeclareStpPayRunContainerResult : IContainerResult
    {
    }
}
