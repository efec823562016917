/*
 * Reads superannuation reference lists from the superannuation service. Instances query under the
 * plain service URL. Client instead roots requests at the URL plus the data file guid, and it can
 * carry a bearer token.
 */
namespace VALNEVIK.ARLive.BusinessLayer.Implementation.Services
{
    public class MSuperService : IMSuperService
    {
        private readonly OnlineServiceClient service;

        public MSuperService(string liveSuperApiUrl, Version applicationVersion)
        {
            service = new OnlineServiceClient(liveSuperApiUrl);
        }

        /// <summary>
        /// The service, under the path where it holds the company file's data.
        /// </summary>
        public static OnlineServiceClient Client(IExecutionContext context, string authenticationToken = null)
        {
            // A null DataFileGuid interpolates as empty, giving a trailing slash that
            // OnlineServiceClient trims, so requests then go to the service root.
            return new OnlineServiceClient($"{context.Configuration.LiveSuperApiUrl}/{context.Licence.DataFileGuid}", authenticationToken);
        }

        public IMSuperServiceResult GetSuperannuationProductList()
        {
            var result = ARLiveDynamicType<IMSuperServiceResult>.NewInstance();
            result.SuperannuationProductList = List<ISuperannuationProduct>("products");
            return result;
        }

        public IMSuperServiceResult GetElectronicServiceAddresses()
        {
            var result = ARLiveDynamicType<IMSuperServiceResult>.NewInstance();
            result.ElectronicServiceAddressList = List<IElectronicServiceAddress>("addresses");
            return result;
        }

        private List<T> List<T>(string path)
        {
            // Get gives null on a 404 or a JSON null body, so callers receive an empty list in
            // those cases.
            return service.Get<List<T>>(path) ?? new List<T>();
        }
    }
}
