namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    public class EndTrinityUploadQueryService
    {
        public EndTrinityUploadQueryService(object arg0)
        {
        }

        public IDocument EndS3DocumentUpload(IExecutionContext arg0, string arg1, string arg2)
        {
            throw new NotImplementedException();
        }
    }
}
