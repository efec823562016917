namespace VALNEVIK.ARLive.Services.CommandServices.SmartBills
{
    /// <summary>
    /// Adds a link for the document to the company file; a link not marked new is added only where the document has none.
    /// </summary>
    public class InsertLinkedDocumentCommandService : ContainerService<ILinkedDocumentContainer, IContainerResult>
    {
        public override IEnumerable<BusinessRule<ILinkedDocumentContainer>> Rules => new[]
        {
            new BusinessRule<ILinkedDocumentContainer>(ValidationCodes.Linked_Document_Already_Exists, Severity.Error, "The document already has a link.",
                (container, context) => container.LinkedDocument is not ARLiveDynamicType { IsNew: true }
                    && new LinkedDocumentQueryService().GetLinkedDocumentByDocumentId(context, container.LinkedDocument.DocumentId) != null)
        };

        protected override void Process(ILinkedDocumentContainer container, IExecutionContext context, IContainerResult result)
        {
            container.LinkedDocument.LinkedDocumentId = context.Connection.Insert(Tables.LinkedDocument, container.LinkedDocument);
        }
    }
}
