/*
 * Shares one rule and one lookup with the delete service: a link must exist for the container's
 * document id. Process re-reads the stored link, copies only the container's lifecycle uid onto
 * it, and writes it back under its stored row id.
 */
namespace VALNEVIK.ARLive.Services.CommandServices.SmartBills
{
    /// <summary>
    /// Links the document's link to the container's business event, or unlinks it on an empty lifecycle uid.
    /// </summary>
    public class UpdateLinkedDocumentCommandService : ContainerService<ILinkedDocumentContainer, IContainerResult>
    {
        /// <summary>
        /// Static so the delete service can reuse it; its Error severity stops ProcessContainer
        /// even when warnings are ignored.
        /// </summary>
        public static readonly BusinessRule<ILinkedDocumentContainer>[] LinkMustExist =
        {
            new BusinessRule<ILinkedDocumentContainer>(ValidationCodes.Linked_Document_Doesnt_Exist, Severity.Error, "The document has no link.",
                (container, context) => Find(container, context) == null)
        };

        public override IEnumerable<BusinessRule<ILinkedDocumentContainer>> Rules => LinkMustExist;

        public static ILinkedDocument Find(ILinkedDocumentContainer container, IExecutionContext context)
        {
            // Only the container link's DocumentId is used for the lookup.
            return new LinkedDocumentQueryService().GetLinkedDocumentByDocumentId(context, container.LinkedDocument.DocumentId);
        }

        protected override void Process(ILinkedDocumentContainer container, IExecutionContext context, IContainerResult result)
        {
            var link = Find(container, context);
            link.BusinessEventLifecycleUid = container.LinkedDocument.BusinessEventLifecycleUid;
            context.Connection.Update(Tables.LinkedDocument, link.LinkedDocumentId, link);
        }
    }
}
