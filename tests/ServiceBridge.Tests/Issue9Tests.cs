using VALNEVIK.ARLive.BusinessLayer.Implementation.Services;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using static StandIns;
using static VALNEVIK.ARLive.ServiceBridge.ServiceBridge;

public class Issue9Tests
{
    private static OnlineServiceClient Super(ISAPICompanyFile file, object path = null) => new($"{file.Application.ConfigurationSettings.LiveSuperApiUrl}/{path ?? file.Licence.DataFileGuid}");

    [Fact]
    public void PaySuper_FromRecapToRegistrationAndBatchPayment()
    {
        var file = NewFile();
        var id = file.Db().Insert("Employee", New<IEmployee>());
        file.Db().Insert("PayRun", New<IPayRun>(p => p.EmployeePaymentTemplates = new[] { New<IEmployeePaymentTemplate>(t => { t.EmployeeId = id; t.SuperAmount = 300; }) }));
        var line = New<IPaySuperannuationSummary>(s => { s.EmployeeId = id; s.Amount = 100; });
        var container = New<IPaySuperannuationContainer>(c => c.PaySuperannuationEvent = New<IPaySuperannuationEvent>(e => { e.AccountId = 1; e.PayableAccountId = 2; e.Summaries = new[] { line }; }));
        var journal = InvokeRecapForPaySuper(file, container).Lines;
        var batch = InvokeSaveSuperannuationEvent(file, container, false).BatchPayment;
        Assert.Equal((2, 100m, 1), (journal[0].AccountId, journal[0].Amount, journal[1].AccountId));
        Assert.Equal(100, InvokeLoadSuperSummaryForId(file, batch.EventId).BatchPayment.Amount);
        Assert.Equal(200, InvokeLoadSuperSummary(file).PaySuperannuationSummaryList.Single().Amount);

        InvokeSaveEmployeeRegistration(file, container, false);
        Assert.True(InvokeSyncEmployeeRegistration(file, id, "token").IsSynced);

        var path = "batches/" + batch.BatchPaymentId;
        Assert.Null(InvokeAuthorisePayment(file, New<ISuperBatchPayment>()));
        InvokeAuthorisePayment(file, batch);
        Assert.Equal("Authorised", Super(file).Get<ISuperBatchPayment>(path).Status);
        Super(file).Put<object>(path, new { status = "Paid" });
        Super(file).Put<object>("batcherrors/0", new[] { "Bad USI" });
        var errors = New<IGetBatchValidationContainer>();
        InvokeGetSuperServiceBatchValidationError(file, errors);
        Assert.Equal("Paid", InvokeGetBatchPaymentStatus(file, null).Single().Status);
        Assert.Equal("Paid", InvokeLoadManagePayments(file).BatchPayments.Single().Status);
        Assert.Equal("Bad USI", errors.ValidationErrors.Single());
    }

    [Fact]
    public void ListsStatusesAndFunds()
    {
        var file = NewFile();
        Super(file, "").Post<object>("products", new { usi = "U1" });
        Super(file, "").Post<object>("addresses", new { name = "E1" });
        Super(file).Put<object>("status/LiveService", new { isAvailable = true });
        InvokeSuperannuationFundProcess(file, New<ISuperannuationFundContainer>(c => c.SuperannuationFund = New<ISuperannuationFund>(f => f.Name = "F")), false);

        Assert.Single(file.Db().Select<object>("SuperFund"));
        Assert.Equal("U1", InvokeGetSuperannuationProductList(file).Single().Usi);
        Assert.Equal("E1", InvokeGetElectronicServiceAddressList(file).Single().Name);
        Assert.False(InvokeCheckAndUpdateLiveSuperRegistrationStatus(file).IsRegistered);
        Assert.True(InvokeCheckAndUpdateSuperServiceAvailabilityStatus(file).IsAvailable);
        Assert.Equal(2, file.Db().Select<object>("LiveServiceStatus").Count);
    }
}
