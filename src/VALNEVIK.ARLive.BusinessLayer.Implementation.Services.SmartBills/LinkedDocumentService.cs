/*
 * Builds the document-service client from the context: the base URL comes from configuration, and
 * the licence's data file guid is used, or Guid.Empty when the licence has none.
 */
namespace VALNEVIK.ARLive.BusinessLayer.Implementation.Services.SmartBills
{
    public class LinkedDocumentService
    {
        /// <summary>
        /// The document service's base URL.
        /// </summary>
        public static string TrinityConfiguration(IExecutionContext context)
        {
            return context.Configuration.TrinityApiUrl;
        }

        public static TrinityApiClient NewTrinityApiClient(IExecutionContext context)
        {
            return new TrinityApiClient(TrinityConfiguration(context), context.Licence.DataFileGuid ?? Guid.Empty, LogManager.GetCurrentClassLogger());
        }
    }
}
