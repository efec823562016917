/*
 * Manages the in-progress pay run document. Loading takes the first stored row, and saving deletes
 * that row before inserting a new one stamped with the current user's name.
 */
namespace VALNEVIK.ARLive.Services
{
    public class PayRunDocumentContainerService : ContainerService<IPayRunContainer, IContainerResult>
    {
        public void DeletePayRunDocument(IExecutionContext context)
        {
            // With no document stored, Delete is called with id 0.
            context.Connection.Delete(Tables.PayRunDocument, LoadPayRunDocument(context)?.PayRunDocumentId ?? 0);
        }

        public IPayRunDocument LoadPayRunDocument(IExecutionContext context)
        {
            return context.Connection.Select<IPayRunDocument>(Tables.PayRunDocument).FirstOrDefault();
        }

        protected override void Process(IPayRunContainer container, IExecutionContext context, IContainerResult result)
        {
            // Deleting first keeps one document at a time, so a new save replaces one that another
            // user saved.
            DeletePayRunDocument(context);
            var document = ARLiveDynamicType<IPayRunDocument>.NewInstance();
            document.PayRun = container.PayRun;
            document.PayRunParameters = container.PayRunParameters;
            document.UserName = context.CurrentUserName;
            document.PayRunDocumentId = context.Connection.Insert(Tables.PayRunDocument, document);
        }
    }
}
