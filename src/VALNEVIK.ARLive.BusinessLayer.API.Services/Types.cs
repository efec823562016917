namespace VALNEVIK.ARLive.BusinessLayer.API.Services
{
    public interface IFileUploadCredentialResult
    {
    }

    public interface IGetInTrayDocumentsResponse
    {
        IList<IDocument> Documents { get; set; }
        bool ErrorGettingLatestDocuments { get; set; }
        bool ErrorGettingDocumentMetadata { get; set; }
    }

    public interface IInTrayDocumentUploadToS3Info
    {
    }
}
