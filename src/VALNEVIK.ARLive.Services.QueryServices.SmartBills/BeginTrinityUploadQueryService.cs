namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    public class BeginTrinityUploadQueryService
    {
        public BeginTrinityUploadQueryService(object arg0)
        {
        }

        public IInTrayDocumentUploadToS3Info BeginS3Upload(IExecutionContext arg0)
        {
            throw new NotImplementedException();
        }
    }
}
