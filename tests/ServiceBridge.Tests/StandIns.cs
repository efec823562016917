global using System;
global using System.Collections.Generic;
global using System.Linq;
global using VALNEVIK.ARLive.BusinessLayer.Implementation.Services;
global using VALNEVIK.ARLive.Dynamic;
global using VALNEVIK.ARLive.ServiceBridge.Stubs;
global using VALNEVIK.Huxley.API.ApplicationServices.Container;
global using VALNEVIK.Huxley.API.Core.Validation;
global using VALNEVIK.Huxley.API.Entities;
global using VALNEVIK.Huxley.API.Entities.PayrollAU;
global using VALNEVIK.Huxley.Services.API.Core;
global using Xunit;
global using static StandIns;
global using static VALNEVIK.ARLive.ServiceBridge.ServiceBridge;
global using static VALNEVIK.Huxley.API.Core.Validation.ValidationCodes;
using VALNEVIK.Huxley.ApplicationServices.Container;

/// <summary>
/// The online-services stand-in, started once, a new stand-in company file for each test, and what tests share.
/// </summary>
public static class StandIns
{
    public static readonly OnlineServicesStandIn Online = new OnlineServicesStandIn();

    public static IStartPayRunContainer Start => New<IStartPayRunContainer>(c => c.PayRunParameters = New<IPayRunParameters>(p =>
        (p.PayPeriodEnd, p.PaymentDate) = (new DateTime(2025, 7, 7), new DateTime(2025, 7, 8))));

    public static ISAPICompanyFile NewFile()
    {
        return StandInCompanyFile.Open(new InMemoryConnection(), Online.BaseUrl);
    }

    public static ISAPIConnection Db(this ISAPICompanyFile file)
    {
        return (ISAPIConnection)file.Connection;
    }

    public static IList<object> Rows(this ISAPICompanyFile file, string table)
    {
        return file.Db().Select<object>(table);
    }

    public static T New<T>(Action<T> set = null)
    {
        var instance = ARLiveDynamicType<T>.NewInstance();
        set?.Invoke(instance);
        return instance;
    }

    public static IEnumerable<ValidationCodes> Codes(IEnumerable<IValidationResult> results)
    {
        return results.Select(r => r.Code);
    }

    /// <summary>
    /// Puts the body at an online service's URL, as the service itself would hold it.
    /// </summary>
    public static void Seed(string url, object body)
    {
        new OnlineServiceClient(url).Put<object>("", body);
    }

    /// <summary>
    /// A payroll (a category on account 6, wages payable on account 2, super at 12 %) of employees with those hourly
    /// rates and standard hours, and the pay run started on it.
    /// </summary>
    public static (ISAPICompanyFile File, PayRunContainerService.StartPayRunContainerResult Started) Payroll(bool superInPayRun, params (decimal Rate, decimal Hours)[] pays)
    {
        var file = NewFile();
        var db = file.Db();
        db.Insert("PayrollSettings", New<IPayrollSettings>(s => (s.WagesPayableAccountId, s.SuperannuationGuaranteeInPayRun, s.SuperannuationGuaranteeRate) = (2, superInPayRun, 12m)));
        var category = db.Insert("PayrollCategory", New<IPayrollCategory>(c => c.AccountId = 6));
        foreach (var (rate, hours) in pays)
        {
            var employee = New<IEmployee>(e => (e.HourlyRate, e.DateOfBirth) = (rate, new DateTime(2010, 1, 1)));
            employee.EmployeeId = db.Insert("Employee", employee);
            InvokeAddPayrollCategories(file, employee.EmployeeId, new[] { category }, false);
            employee.StandardPay.Single().Hours = hours;
        }

        return (file, InvokeStartNewPayRunProcess(file, Start, false));
    }
}
