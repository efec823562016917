/*
 * Drives the super features through the ServiceBridge Invoke methods against an in-memory company
 * file and the online super service it talks to. Each test builds its data either in the file's
 * tables or directly on the service, calls the bridge, and checks both the returned containers and
 * what ended up stored on either side. Pay-run tests first run PaidPayRun, which swaps the field
 * to a file holding an executed pay run. Service data the bridge reads back is written through
 * Super(), so it lands under the current file's GUID.
 */
using VALNEVIK.Huxley.API.DTO;

public class SuperTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test starts with its own empty
    /// file unless PaidPayRun replaces it.
    /// </summary>
    private ISAPICompanyFile file = NewFile();

    [Fact]
    public void PaySuperSummariesSaveAndRecap()
    {
        var owed = PaidPayRun(true);
        var container = PaySuper(owed[0]);
        var journal = InvokeRecapForPaySuper(file, container).Lines;
        var saved = InvokeSaveSuperannuationEvent(file, container, false);
        var loaded = InvokeLoadSuperSummaryForId(file, saved.PaySuperannuationEvent.EventId);

        // At 12 %, pay of 30 × 40 = 1,200.00 gives 144.00 and pay of 25.5 × 20 = 510.00 gives
        // 61.20.
        Assert.Equal(new[] { 144m, 61.2m }, owed.Select(s => s.Amount));
        // The event posts the 144.00 to the payable account (2) and the opposite amount to the
        // paying account (1), as PaySuper sets them.
        Assert.Equal(new[] { (2, 144m), (1, -144m) }, journal.Select(l => (l.AccountId, l.Amount)));
        Assert.Equal((144m, owed[0].EmployeeId), (loaded.BatchPayment.Amount, loaded.PaySuperannuationSummaryList.Single().EmployeeId));
        // Only the first employee's super was saved as an event, so the second one, with 61.20, is
        // all that is still owed.
        Assert.Equal((owed[1].EmployeeId, 61.2m), InvokeLoadSuperSummary(file).PaySuperannuationSummaryList.Select(s => (s.EmployeeId, s.Amount)).Single());
    }

    [Fact]
    public void SuperRegistration()
    {
        var ids = new[] { "Ann", "Bob" }.Select(name => file.Db().Insert("Employee", New<IEmployee>(e => e.FirstName = name))).ToArray();
        InvokeSaveEmployeeRegistration(file, PaySuper(ids.Select(id => New<IPaySuperannuationSummary>(s => s.EmployeeId = id)).ToArray()), false);
        // The name is changed only after registration, so the next assertion shows that syncing
        // sends the employee's current details.
        file.Db().Get<IEmployee>("Employee", ids[1]).FirstName = "Rob";

        Assert.True(InvokeSyncEmployeeRegistration(file, ids[1], "token").IsSynced);
        // One past the last inserted id has no employee row, so nothing is synced.
        Assert.False(InvokeSyncEmployeeRegistration(file, ids[1] + 1, "token").IsSynced);
        Assert.Equal(new[] { "Ann", "Rob" }, ids.Select(id => Super().Get<IEmployee>($"employees/{id}").FirstName));
    }

    [Fact]
    public void SuperPayments()
    {
        var batches = new[] { 100m, 50m }.Select(amount => InvokeSaveSuperannuationEvent(file, PaySuper(New<IPaySuperannuationSummary>(s => s.Amount = amount)), false).BatchPayment).ToArray();
        var authorised = InvokeAuthorisePayment(file, batches[0]);
        // The status and the errors are written straight to the service, so the bridge must read
        // them back from there, not from the file.
        Super().Put<object>($"batches/{batches[1].BatchPaymentId}", new { status = "Paid" });
        Super().Put<object>($"batcherrors/{batches[1].BatchPaymentId}", new[] { "Bad USI" });
        var errors = New<IGetBatchValidationContainer>(c => c.BatchPaymentId = batches[1].BatchPaymentId);
        InvokeGetSuperServiceBatchValidationError(file, errors);

        Assert.Equal("Authorised", Super().Get<ISuperBatchPayment>($"batches/{authorised.BatchPaymentId}").Status);
        Assert.Equal(new[] { "Authorised", "Paid" }, InvokeGetBatchPaymentStatus(file, null).Select(b => b.Status));
        Assert.Equal(batches.Select(b => (b.BatchPaymentId, b.EventId, b.Amount)), InvokeLoadManagePayments(file).BatchPayments.Select(b => (b.BatchPaymentId, b.EventId, b.Amount)));
        Assert.Equal("Bad USI", Assert.Single(errors.ValidationErrors));
    }

    [Fact]
    public void SuperLists()
    {
        // Products and addresses sit at the service root, not under the file's GUID as in Super().
        var service = new OnlineServiceClient(file.Application.ConfigurationSettings.LiveSuperApiUrl);
        Array.ForEach(new[] { "U1", "U2" }, usi => service.Post<object>("products", new { usi }));
        Array.ForEach(new[] { "E1", "E2" }, name => service.Post<object>("addresses", new { name }));

        Assert.Equal(new[] { "U1", "U2" }, InvokeGetSuperannuationProductList(file).Select(p => p.Usi));
        Assert.Equal(new[] { "E1", "E2" }, InvokeGetElectronicServiceAddressList(file).Select(a => a.Name));
    }

    [Fact]
    public void SuperFundsAndServiceStatus()
    {
        Array.ForEach(new[] { "F", "G" }, name => InvokeSuperannuationFundProcess(file, New<ISuperannuationFundContainer>(c => c.SuperannuationFund = New<ISuperannuationFund>(f => f.Name = name)), false));
        Super().Put<object>("status/LiveSuper", new { isRegistered = true });
        Super().Put<object>("status/LiveService", new { isAvailable = true });
        var registration = InvokeCheckAndUpdateLiveSuperRegistrationStatus(file);
        var availability = InvokeCheckAndUpdateSuperServiceAvailabilityStatus(file);

        Assert.Equal(new[] { "F", "G" }, file.Db().Select<ISuperannuationFund>("SuperFund").Select(f => f.Name));
        Assert.True(registration.IsRegistered);
        Assert.True(availability.IsAvailable);
        // Both checks store the very objects they return as rows in the file.
        Assert.Equal(new object[] { registration, availability }, file.Rows("LiveServiceStatus"));
    }

    [Fact]
    public void SuperOutsideThePayRun_IsNotOwed()
    {
        // When super is not paid in the pay run, executing it leaves nothing owed.
        Assert.Empty(PaidPayRun(false));
    }

    [Fact]
    public void SuperEventsPaymentsAndFunds_NeedTheirDetails()
    {
        var results = InvokeSaveSuperannuationEvent(file, PaySuper(), false).ValidationResults
            .Concat(InvokeSaveEmployeeRegistration(file, PaySuper(New<IPaySuperannuationSummary>(s => s.EmployeeId = 99)), false).ValidationResults)
            .Concat(InvokeSuperannuationFundProcess(file, New<ISuperannuationFundContainer>(c => c.SuperannuationFund = New<ISuperannuationFund>()), false).ValidationResults);

        // Codes arrive in the order the three calls were concatenated.
        Assert.Equal(new[] { PaySuper_Details_Required, Employee_Doesnt_Exist, SuperFund_Name_Required }, Codes(results));
        Assert.Null(InvokeAuthorisePayment(file, New<ISuperBatchPayment>()));
    }

    // Two employees paid 1,200.00 and 510.00 in an executed pay run; what each is owed in super.
    private IList<IPaySuperannuationSummary> PaidPayRun(bool superInPayRun)
    {
        // The rate and hours pairs give the two pays worked through at the first assertion.
        var (paid, started) = Payroll(superInPayRun, (30m, 40m), (25.5m, 20m));
        file = paid;
        InvokeExecutePayRunProcess(file, New<IExecutePayRunContainer>(c => c.PayRun = started.PayRun), false);
        return InvokeLoadSuperSummary(file).PaySuperannuationSummaryList;
    }

    private static IPaySuperannuationContainer PaySuper(params IPaySuperannuationSummary[] summaries)
    {
        // With no summaries this gives the empty event that the validation test expects to be
        // rejected.
        return New<IPaySuperannuationContainer>(c => c.PaySuperannuationEvent = New<IPaySuperannuationEvent>(e => (e.AccountId, e.PayableAccountId, e.Summaries) = (1, 2, summaries)));
    }

    private OnlineServiceClient Super()
    {
        // Service data is kept per company file, under its data-file GUID.
        return new OnlineServiceClient($"{file.Application.ConfigurationSettings.LiveSuperApiUrl}/{file.Licence.DataFileGuid}");
    }
}
