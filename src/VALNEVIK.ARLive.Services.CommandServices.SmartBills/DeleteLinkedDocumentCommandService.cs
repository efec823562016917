/*
 * Deletes the company file's link row for the container's document, after the shared rule has
 * confirmed that a link exists.
 */
namespace VALNEVIK.ARLive.Services.CommandServices.SmartBills
{
    /// <summary>
    /// Removes the document's link from the company file.
    /// </summary>
    public class DeleteLinkedDocumentCommandService : ContainerService<ILinkedDocumentContainer, IContainerResult>
    {
        public override IEnumerable<BusinessRule<ILinkedDocumentContainer>> Rules => UpdateLinkedDocumentCommandService.LinkMustExist;

        protected override void Process(ILinkedDocumentContainer container, IExecutionContext context, IContainerResult result)
        {
            // Looks the link up again by document id to get its row id; the container's own
            // LinkedDocumentId is not used.
            context.Connection.Delete(Tables.LinkedDocument, UpdateLinkedDocumentCommandService.Find(container, context).LinkedDocumentId);
        }
    }
}
