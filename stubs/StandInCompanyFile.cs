// Stand-in for the desktop accounting application's side: the open company file it hands the bridge, with its
// application, configuration, user, licence, culture and component container.
using System;
using VALNEVIK.ARLive.Dynamic;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Security.Licensing;
using VALNEVIK.Huxley.Services.API.Core;
using VALNEVIK.Huxley.Utilities.EventEmitter;

namespace VALNEVIK.ARLive.ServiceBridge.Stubs
{
    public static class StandInCompanyFile
    {
        /// <summary>
        /// Opens a company file on the connection, with every online service's URL under onlineServicesUrl.
        /// </summary>
        public static ISAPICompanyFile Open(ISAPIConnection connection, string onlineServicesUrl)
        {
            var configuration = ARLiveDynamicType<IHuxleyConfigurationSettings>.NewInstance();
            foreach (var property in typeof(IHuxleyConfigurationSettings).GetProperties())
            {
                property.SetValue(configuration, onlineServicesUrl.TrimEnd('/') + "/" + property.Name.Replace("ApiUrl", ""));
            }

            var application = ARLiveDynamicType<IApplication>.NewInstance();
            application.ConfigurationSettings = configuration;
            application.ClientTime = DateTime.Now;
            application.Version = new Version(1, 0);

            var licence = ARLiveDynamicType<ICompanyFileLicence>.NewInstance();
            licence.DataFileGuid = Guid.NewGuid();
            var user = ARLiveDynamicType<IUser>.NewInstance();
            user.Id = 1;
            user.Name = "Administrator";
            var company = ARLiveDynamicType<ICompany>.NewInstance();
            company.CompanyName = "Stand-in Company";

            var file = ARLiveDynamicType<ISAPICompanyFile>.NewInstance();
            file.Id = Guid.NewGuid();
            file.Application = application;
            file.LoginSessionId = Guid.NewGuid();
            file.Connection = connection;
            file.Licence = licence;
            file.Culture = ARLiveDynamicType<ICulture>.NewInstance();
            file.CurrentUser = user;
            file.CloudDataFileGuid = licence.DataFileGuid;
            file.Container = new ComponentContainer();
            file.Company = company;
            return file;
        }

        private class ComponentContainer : IComponentContainer
        {
            private readonly IEventEmitter eventEmitter = ARLiveDynamicType<IEventEmitter>.NewInstance();

            public T Resolve<T>()
            {
                return eventEmitter is T component ? component : default;
            }
        }
    }
}
