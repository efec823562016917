/*
 * Builds an IExecutionContext from a company file by casting it to ISAPICompanyFile and copying
 * its connection, licence, settings, culture, session, user and cloud details into a private
 * property bag. Callers see only the interface, and the copy is taken once at creation.
 */
using System;
using System.Security.Principal;
using VALNEVIK.ARLive.API;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Security.Licensing;
using VALNEVIK.Huxley.Services.API.Core;
using VALNEVIK.Huxley.Utilities.EventEmitter;

namespace VALNEVIK.ARLive.ServiceBridge;

public static class ExecutionContextFactory
{
    public static IExecutionContext CreateExecutionContext(ICompanyFile companyFile, bool isLocalService = false)
    {
        // A direct cast, so a company file of any other type throws InvalidCastException rather
        // than yielding null.
        var file = (ISAPICompanyFile)companyFile;
        if (file.LoginSessionId == null)
            throw new InvalidOperationException("companyFile requires login session id.");

        return new ExecutionContext
        {
            Connection = isLocalService ? null : (ISAPIConnection)file.Connection,
            Licence = file.Licence,
            Configuration = file.Application.ConfigurationSettings,
            Culture = file.Culture,
            LoginSessionId = file.LoginSessionId.Value,
            CurrentUserId = file.CurrentUser.Id,
            CurrentUserName = file.CurrentUser?.Name,
            ClientTime = file.Application.ClientTime,
            ApplicationVersion = file.Application.Version,
            IsCloudCompanyFile = file.IsOnlineFile,
            CloudDataFileGuid = file.CloudDataFileGuid,
            EventEmitter = file.Container?.Resolve<IEventEmitter>(),
            AuthenticationUserId = file.UserAuthenticationId,
            CompanyName = file.Company?.CompanyName
        };
    }

    /// <summary>
    /// Holds the copied values with no logic of its own.
    /// </summary>
    private class ExecutionContext : IExecutionContext
    {
        public ISAPIConnection Connection { get; set; }
        public ICompanyFileLicence Licence { get; set; }
        public IHuxleyConfigurationSettings Configuration { get; set; }
        public ICulture Culture { get; set; }
        public Guid LoginSessionId { get; set; }
        public int CurrentUserId { get; set; }
        public string CurrentUserName { get; set; }
        public DateTime? ClientTime { get; set; }
        public Version ApplicationVersion { get; set; }
        public bool IsCloudCompanyFile { get; set; }
        public Guid? CloudDataFileGuid { get; set; }
        public IEventEmitter EventEmitter { get; set; }
        public Guid? AuthenticationUserId { get; set; }
        public string CompanyName { get; set; }
    }
}
