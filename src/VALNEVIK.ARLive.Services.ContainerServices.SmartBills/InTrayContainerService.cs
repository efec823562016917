/*
 * Lists the in-tray by removing linked ids from the document service's ids, then fetching metadata
 * for the ids that remain. The listing and the count both go through InTrayDocumentIds. That
 * method logs any failure and returns null. The listing then reports ErrorGettingLatestDocuments,
 * and the count reports 0.
 */
namespace VALNEVIK.ARLive.Services.ContainerServices.SmartBills
{
    /// <summary>
    /// The in-tray: the company's documents at the document service that no business event links yet.
    /// </summary>
    public class InTrayContainerService
    {
        private readonly TrinityApiClient trinityApiClient;
        private readonly LinkedDocumentQueryService linkedDocumentQueryService;
        private readonly MetadataQueryService metadataQueryService;
        private readonly ILogger logger;

        /// <summary>
        /// The in-tray's collaborators; the listing and count use the first three and the logger, each built when null.
        /// </summary>
        public InTrayContainerService(TrinityApiClient trinityApiClient, LinkedDocumentQueryService linkedDocumentQueryService,
            MetadataQueryService metadataQueryService, BeginTrinityUploadQueryService beginUploadQueryService,
            EndTrinityUploadQueryService endUploadQueryService, UniqueEmailQueryService uniqueEmailQueryService, ILogger logger)
        {
            this.trinityApiClient = trinityApiClient;
            // A null collaborator is built here once; a null Trinity client is instead built per
            // call, from that call's context.
            this.linkedDocumentQueryService = linkedDocumentQueryService ?? new LinkedDocumentQueryService();
            this.metadataQueryService = metadataQueryService ?? new MetadataQueryService();
            this.logger = logger ?? LogManager.GetCurrentClassLogger();
        }

        public IGetInTrayDocumentsResponse GetInTrayDocuments(IExecutionContext context)
        {
            var documentIds = InTrayDocumentIds(context);
            if (documentIds != null)
            {
                // Metadata is requested even for an empty id list.
                return metadataQueryService.GetDocumentMetadata(context, documentIds);
            }

            var response = ARLiveDynamicType<IGetInTrayDocumentsResponse>.NewInstance();
            response.ErrorGettingLatestDocuments = true;
            return response;
        }

        public int GetInTrayDocumentsCount(IExecutionContext context)
        {
            // 0 covers both an empty in-tray and a failure.
            return InTrayDocumentIds(context)?.Count ?? 0;
        }

        /// <summary>
        /// Null when the document service fails.
        /// </summary>
        private IList<string> InTrayDocumentIds(IExecutionContext context)
        {
            try
            {
                // Only links with a non-empty lifecycle uid count as linked, so a link the update
                // service set to Guid.Empty puts its document back in the in-tray.
                var linked = linkedDocumentQueryService.GetLinkedDocuments(context)
                    .Where(l => l.BusinessEventLifecycleUid != Guid.Empty).Select(l => l.DocumentId.ToString());
                // Except uses ordinal string equality and also drops duplicates: service ids A, B,
                // B with B linked give [A], and with nothing linked they give [A, B].
                return (trinityApiClient ?? LinkedDocumentService.NewTrinityApiClient(context)).GetDocuments()
                    .Select(d => d.DocumentId).Except(linked).ToList();
            }
            catch (Exception ex)
            {
                logger.ErrorException("Failed to get the latest In Tray documents", ex);
                return null;
            }
        }
    }
}
