using VALNEVIK.Huxley.API.Entities.PayrollAU;
using static StandIns;
using static VALNEVIK.ARLive.ServiceBridge.ServiceBridge;

public class Issue7Tests
{
    private static IStartPayRunContainer Start => New<IStartPayRunContainer>(c => c.PayRunParameters = New<IPayRunParameters>(p =>
        (p.PayPeriodEnd, p.PaymentDate) = (new DateTime(2025, 7, 7), new DateTime(2025, 7, 8))));

    private static (ISAPICompanyFile, IPayRun, IPayRunTemplateReferenceDataContainer) Payroll()
    {
        var file = NewFile();
        var db = file.Db();
        db.Insert("PayrollSettings", New<IPayrollSettings>(s => s.WagesPayableAccountId = 2));
        var category = db.Insert("PayrollCategory", New<IPayrollCategory>(c => c.AccountId = 6));
        var employee = New<IEmployee>(e => (e.HourlyRate, e.DateOfBirth) = (20, new DateTime(2010, 1, 1)));
        employee.EmployeeId = db.Insert("Employee", employee);
        InvokeAddPayrollCategories(file, employee.EmployeeId, new[] { category }, false);
        employee.StandardPay[0].Hours = 8;
        Array.ForEach(new[] { 3, 7, 8 }, day => db.Insert("Timesheet", New<ITimesheetEntry>(t =>
            (t.EmployeeId, t.PayrollCategoryId, t.Hours, t.Date) = (employee.EmployeeId, category, day, new DateTime(2025, 7, day)))));
        var started = InvokeStartNewPayRunProcess(file, Start, false);
        return (file, started.PayRun, started.ReferenceDataContainer);
    }

    [Fact]
    public void Templates_AreBuiltAndRecomputed()
    {
        var (file, _, reference) = Payroll();
        var created = InvokeCreateEmployeeTemplates(file, reference, false);
        var template = created.EmployeePaymentTemplates.Single();
        var line = (IEmployeePaymentTemplateHourlyLine)template.Lines.Single();

        Assert.Equal(200m, InvokeEnhancePayrunCalculateProcess(file, Start, false).PayRun.EmployeePaymentTemplates.Single().TotalAmount);
        Assert.True(created.NeedCheckSGAmountForUnderEighteenEmployee);
        line.Hours = 7.5m;
        Assert.Equal(150m, InvokeCalculateAmount(file, reference, template, line).TotalAmount);
        (line.Rate, line.Hours) = (10.01m, 0.5m);
        Assert.Equal(5.01m, InvokeRecalculateAmount(file, reference, template, line).TotalAmount);
        line.Amount = 100m;
        Assert.Equal(9.99m, InvokeRecalculateHours(file, reference, template, line).TotalHours);
        Assert.Equal(5m, InvokeCalculateHours(file, reference, template, line).TotalHours);
    }

    [Fact]
    public void APayRun_IsKeptRecappedAndExecuted()
    {
        var (file, payRun, _) = Payroll();
        InvokeSavePayRunDocument(file, New<IPayRunContainer>(c => c.PayRun = payRun), false);
        file.CurrentUser.Name = "Clerk";
        Assert.True(InvokeLoadPayRunDocument(file, false).PayRun == payRun && InvokeGetPayRunStatus(file).IsActive && InvokeCheckPayrollLoadedProcess(file, Start, false).PayRunActiveInOldStack);
        Assert.Equal(10m, InvokeLoadTimeSheetsInNewStack(file, Start, false).Single().Hours);
        Assert.True(InvokeDeletePayRunDocument(file, false) && !InvokeGetPayRunStatus(file).IsActive);

        var recap = InvokeRecapProcess(file, New<IPayEmployeeTemplateContainer>(c => c.PayRun = payRun), false).JournalTransaction;
        var result = InvokeExecutePayRunProcess(file, New<IExecutePayRunContainer>(c => c.PayRun = payRun), false);
        Assert.Equal(new[] { (6, 160m), (2, -160m) }, recap.Lines.Select(l => (l.AccountId, l.Amount)));
        Assert.Same(payRun, file.Db().Get<IPayRun>("PayRun", result.PayRunSummary.PayRunId));
        Assert.Single(file.Db().Select<object>("PayRunJournal"));
    }

    [Fact]
    public void MissingParametersPaysOrSettings_AreErrors()
    {
        var file = NewFile();
        var results = InvokeStartPayRunContainerValidation(file, New<IStartPayRunContainer>()).ValidationResults
            .Concat(InvokeExecutePayRunProcess(file, New<IExecutePayRunContainer>(), true).ValidationResults);

        Assert.Equal(new[] { ValidationCodes.PayRun_Parameters_Required, ValidationCodes.PayRun_Employees_Required, ValidationCodes.Payroll_Settings_Required }, results.Select(r => r.Code));
        Assert.Throws<ArgumentException>(() => InvokeAddPayrollCategories(file, 1, new[] { 1 }, false));
        Assert.Equal(InvokeGetValidationRulesInNewStack(file, null).Select(r => r.Code), InvokePayRunValidationContainerValidation(file, New<IPayRunValidationContainer>()).ValidationResults.Select(r => r.Code));
    }
}
