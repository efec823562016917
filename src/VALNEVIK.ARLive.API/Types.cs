/*
 * Declares what a service sees of the call it runs in: connection, licence, configuration,
 * culture, user, session, client time, version and cloud file ids. Services here take their
 * service URLs from Configuration and address the company file by Licence.DataFileGuid.
 */
namespace VALNEVIK.ARLive.API
{
    public interface IExecutionContext
    {
        /// <summary>
        /// The company file server's connection; null in a local-service context.
        /// </summary>
        ISAPIConnection Connection { get; }
        ICompanyFileLicence Licence { get; }
        IHuxleyConfigurationSettings Configuration { get; }
        ICulture Culture { get; }
        Guid LoginSessionId { get; }
        int CurrentUserId { get; }
        string CurrentUserName { get; }
        DateTime? ClientTime { get; }
        Version ApplicationVersion { get; }
        bool IsCloudCompanyFile { get; }
        Guid? CloudDataFileGuid { get; }
        IEventEmitter EventEmitter { get; }
        Guid? AuthenticationUserId { get; }
        string CompanyName { get; }
    }
}
