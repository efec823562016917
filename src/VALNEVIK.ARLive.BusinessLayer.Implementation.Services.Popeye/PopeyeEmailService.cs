namespace VALNEVIK.ARLive.BusinessLayer.Implementation.Services.Popeye
{
    public class PopeyeEmailService
    {
        /// <summary>
        /// The credential the email service holds for uploading the company file's files; null when it holds none.
        /// </summary>
        public IFileUploadCredentialResult GetFileUploadCredential(IExecutionContext context, Guid companyFileId)
        {
            return new OnlineServiceClient(context.Configuration.PopeyeApiUrl).Get<IFileUploadCredentialResult>("fileuploadcredentials/" + companyFileId);
        }
    }
}
