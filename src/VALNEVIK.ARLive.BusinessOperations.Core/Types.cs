namespace VALNEVIK.ARLive.BusinessOperations.Core
{
    public class RootBusinessOperation : IBusinessOperation
    {
        public IExecutionContext Context { get; set; }
    }

    public static class BusinessOperationTreeExtensions
    {
        /// <summary>
        /// Gives the tree's root the context that the operations under it run in.
        /// </summary>
        public static Tree<IBusinessOperation> InitializeDefaultOperationTree(this Tree<IBusinessOperation> tree, IExecutionContext context)
        {
            tree.Root.Context = context;
            return tree;
        }
    }
}
