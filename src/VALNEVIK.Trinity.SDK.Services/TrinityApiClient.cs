namespace VALNEVIK.Trinity.SDK.Services
{
    /// <summary>
    /// The online document service's client, for one company file's documents.
    /// </summary>
    public class TrinityApiClient
    {
        public TrinityApiClient(string baseUrl, Guid dataFileGuid, ILogger logger)
        {
            Service = new OnlineServiceClient(baseUrl);
            DataFileGuid = dataFileGuid;
            Logger = logger;
        }

        public OnlineServiceClient Service { get; }

        public Guid DataFileGuid { get; }

        public ILogger Logger { get; }

        private string Documents => "documents/" + DataFileGuid;

        private string Uploads => "uploads/" + DataFileGuid + "/";

        private string InTrayEmail => "intrayemails/" + DataFileGuid;

        public IList<IDocument> GetDocuments()
        {
            return Service.Get<IList<IDocument>>(Documents) ?? new List<IDocument>();
        }

        public IDocument GetDocument(string documentId)
        {
            return Service.Get<IDocument>(Documents + "/" + documentId);
        }

        public IDocument PutDocument(IDocument document)
        {
            return Service.Put<IDocument>(Documents + "/" + document.DocumentId, document);
        }

        /// <summary>
        /// Returns false when the service holds no such document.
        /// </summary>
        public bool DeleteDocument(Guid documentId)
        {
            return Service.Delete(Documents + "/" + documentId);
        }

        /// <summary>
        /// Where a file's bytes are put (HTTP PUT) under the key, and downloaded from.
        /// </summary>
        public string UploadUrl(string key)
        {
            return Service.Url(Uploads + key);
        }

        public string GetInTrayEmail()
        {
            return Service.Get<string>(InTrayEmail);
        }

        /// <summary>
        /// Makes a new address at the service's host and stores it in place of the old one.
        /// </summary>
        public string RegenerateInTrayEmail()
        {
            return Service.Put<string>(InTrayEmail, Guid.NewGuid().ToString("N") + "@" + new Uri(Service.Url("")).Host);
        }
    }
}
