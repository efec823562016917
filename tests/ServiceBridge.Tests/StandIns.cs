global using System;
global using System.Linq;
global using VALNEVIK.ARLive.Dynamic;
global using VALNEVIK.ARLive.ServiceBridge.Stubs;
global using VALNEVIK.Huxley.API.ApplicationServices.Container;
global using VALNEVIK.Huxley.API.Core.Validation;
global using VALNEVIK.Huxley.API.Entities;
global using VALNEVIK.Huxley.Services.API.Core;
global using Xunit;
global using Bridge = VALNEVIK.ARLive.ServiceBridge.ServiceBridge;

/// <summary>
/// The online-services stand-in, started once, and a new stand-in company file for each test.
/// </summary>
public static class StandIns
{
    public static readonly OnlineServicesStandIn Online = new OnlineServicesStandIn();

    public static ISAPICompanyFile NewFile()
    {
        return StandInCompanyFile.Open(new InMemoryConnection(), Online.BaseUrl);
    }

    public static ISAPIConnection Db(this ISAPICompanyFile file)
    {
        return (ISAPIConnection)file.Connection;
    }

    public static T New<T>(Action<T> set = null)
    {
        var instance = ARLiveDynamicType<T>.NewInstance();
        set?.Invoke(instance);
        return instance;
    }
}
