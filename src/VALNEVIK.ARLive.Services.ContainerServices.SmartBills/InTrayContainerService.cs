namespace VALNEVIK.ARLive.Services.ContainerServices.SmartBills
{
    public class InTrayContainerService
    {
        public InTrayContainerService(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6)
        {
        }

        public IGetInTrayDocumentsResponse GetInTrayDocuments(IExecutionContext arg0)
        {
            throw new NotImplementedException();
        }

        public int GetInTrayDocumentsCount(IExecutionContext arg0)
        {
            throw new NotImplementedException();
        }
    }
}
