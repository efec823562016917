namespace VALNEVIK.ARLive.BusinessLayer.Implementation.Services
{
    public class MSuperService : IMSuperService
    {
        public MSuperService(string liveSuperApiUrl, Version applicationVersion)
        {
        }

        public IMSuperServiceResult GetSuperannuationProductList()
        {
            throw new NotImplementedException();
        }

        public IMSuperServiceResult GetElectronicServiceAddresses()
        {
            throw new NotImplementedException();
        }
    }
}
