/*
 * Declares shapes exchanged with online services: an upload token, the in-tray listing, and an
 * upload's key and URL.
 */
namespace VALNEVIK.ARLive.BusinessLayer.API.Services
{
    public interface IFileUploadCredentialResult
    {
        string Token { get; set; }
    }

    public interface IGetInTrayDocumentsResponse
    {
        IList<IDocument> Documents { get; set; }
        /// <summary>
        /// InTrayContainerService sets this when listing ids fails, and Documents then reads null.
        /// </summary>
        bool ErrorGettingLatestDocuments { get; set; }
        bool ErrorGettingDocumentMetadata { get; set; }
    }

    public interface IInTrayDocumentUploadToS3Info
    {
        string Key { get; set; }
        string UploadUrl { get; set; }
    }
}
