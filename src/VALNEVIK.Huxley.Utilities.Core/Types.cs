/*
 * Declares a tree that holds only a root, fixed once built.
 */
namespace VALNEVIK.Huxley.Utilities.Core
{
    public class Tree<T>
    {
        public Tree(T root)
        {
            Root = root;
        }

        public T Root { get; }
    }
}
