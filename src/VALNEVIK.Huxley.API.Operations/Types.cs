/*
 * Declares an operation shape that carries only an execution context.
 */
namespace VALNEVIK.Huxley.API.Operations
{
    public interface IBusinessOperation
    {
        IExecutionContext Context { get; set; }
    }
}
