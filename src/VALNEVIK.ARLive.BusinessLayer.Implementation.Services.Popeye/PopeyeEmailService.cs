namespace VALNEVIK.ARLive.BusinessLayer.Implementation.Services.Popeye
{
    public class PopeyeEmailService
    {
        public IFileUploadCredentialResult GetFileUploadCredential(IExecutionContext context, Guid companyFileId)
        {
            throw new NotImplementedException();
        }
    }
}
