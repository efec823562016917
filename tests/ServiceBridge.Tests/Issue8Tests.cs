using VALNEVIK.ARLive.BusinessLayer.Implementation.Services;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using static StandIns;
using static VALNEVIK.Huxley.API.Core.Validation.ValidationCodes;

public class Issue8Tests
{
    private static IPayRun PayRun(ISAPICompanyFile file)
    {
        var payRun = New<IPayRun>(p => p.EmployeePaymentTemplates = new[] { New<IEmployeePaymentTemplate>(t => t.EmployeeId = file.Db().Insert("Employee", New<IEmployee>())) }.ToList());
        payRun.PayRunId = file.Db().Insert("PayRun", payRun);
        return payRun;
    }

    [Fact]
    public void DataValidation_SplitsTheErrors()
    {
        var file = NewFile();
        var payRun = PayRun(file);
        payRun.EmployeePaymentTemplates.Add(New<IEmployeePaymentTemplate>());
        var result = Bridge.InvokeExecuteSingleTouchPayRunDataValidationProcess(file, New<IExecutePayRunContainer>(c => c.PayRun = payRun), false);

        Assert.Equal(Stp_Business_Abn_Required, Assert.Single(result.BusinessErrors).Code);
        Assert.Equal(Stp_PayRun_Payment_Date_Required, Assert.Single(result.PayrunErrors).Code);
        Assert.Equal(new[] { Stp_Employee_Tax_File_Number_Required, Stp_Employee_Birth_Date_Required, Stp_Employee_Doesnt_Exist }, result.EmployeeErrors.Select(e => e.Code));
    }

    [Fact]
    public void DeclaredPayRun_IsSent()
    {
        var file = NewFile();
        file.Db().Insert("Business", New<VALNEVIK.Huxley.API.DTO.IStpBusinessDetails>(b => b.Abn = "1"));
        var id = PayRun(file).PayRunId;
        var ready = () => Bridge.InvokeProcessSingleTouchPayrollReadinessCheck(file, New<ISingleTouchPayrollContainer>(), false).ValidationResults;
        var send = () => Bridge.InvokeSendPayEventProcess(file, New<ISendPayEventContainer>(c => c.PayRunId = id), false).ValidationResults;
        Assert.Equal(new[] { Stp_Business_Not_Registered, Stp_PayRun_Not_Declared }, ready().Concat(send()).Select(r => r.Code));

        new OnlineServiceClient(file.Application.ConfigurationSettings.StpApiUrl).Put<object>(file.Licence.DataFileGuid + "/business", new { Abn = "1" });
        Bridge.InvokeDeclareStpPayRun(file, New<IDeclareStpPayRunContainer>(c => c.PayRunId = id), false);
        Assert.Empty(ready().Concat(send()));
        Assert.Equal("1", Bridge.InvokeGetStpBusinessDetails(file, null).Abn);
        var status = Bridge.InvokeGetStpPayRunStatus(file, null, id);
        Assert.Equal("Sent", status.Status);
        Assert.Single(status.Employees);
    }

    [Fact]
    public void PaymentSummaries_AreSaved()
    {
        var file = NewFile();
        var summary = New<IEmployeePaymentSummary>();
        var saved = Bridge.InvokeSavePaymentSummaryProcess(file, new[] { summary }, false);
        Assert.Equal(saved.EmployeePaymentSummaries, file.Db().Select<IEmployeePaymentSummary>("PaymentSummary"));
        Assert.Equal(saved.EmployeePaymentSummarySessionId, summary.SessionId);
        Assert.NotEqual(Guid.Empty, summary.SessionId);
    }
}
