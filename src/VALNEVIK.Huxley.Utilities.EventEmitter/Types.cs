/*
 * Declares an empty interface that serves only as a type.
 */
namespace VALNEVIK.Huxley.Utilities.EventEmitter
{
    public interface IEventEmitter
    {
    }
}
