/// <summary>
/// Covers pay runs from start to execution: start checks, timesheets folded into the calculation,
/// status and loaded checks, the run document's save, load and delete, template line sums, the
/// recap journal, and the codes for missing employees, parameters, settings and categories. The
/// line figures expect super at 12% of the total, rounded to cents. A (20, 8) template totals 160
/// with super 19.2, and 7.5 hours give 150 and 18. Rate 10.01 for 0.5 hours gives 5.005, expected
/// as 5.01 with 0.6. An amount of 100 at that rate gives 9.99 hours and 12. The recap's 200 matches
/// 160 plus the (10, 4) template's 40.
/// </summary>
public class PayRunTests
{
    [Fact]
    public void PayRunStartCheckTimesheetsAndStatus()
    {
        var (file, started) = Payroll(true, (20m, 8m));
        var template = started.PayRun.EmployeePaymentTemplates.Single();
        Array.ForEach(new[] { 3, 7, 8 }, day => file.Db().Insert("Timesheet", New<ITimesheetEntry>(t =>
            (t.EmployeeId, t.PayrollCategoryId, t.Hours, t.Date) = (template.EmployeeId, template.Lines[0].PayrollCategoryId, day, new DateTime(2025, 7, day)))));
        var enhanced = InvokeEnhancePayrunCalculateProcess(file, Start, false);
        var idle = InvokeGetPayRunStatus(file);
        InvokeSavePayRunDocument(file, New<IPayRunContainer>(c => c.PayRun = started.PayRun), false);
        file.CurrentUser.Name = "Clerk";
        var check = InvokeCheckPayrollLoadedProcess(file, Start, false);

        Assert.Empty(InvokeStartPayRunContainerValidation(file, Start).ValidationResults);
        Assert.Equal(160m, template.TotalAmount);
        Assert.True(started.MigratingSuperannuationGuaranteeInPayrun);
        Assert.Equal(200m, enhanced.PayRun.EmployeePaymentTemplates.Single().TotalAmount);
        Assert.Equal(10m, Assert.Single(InvokeLoadTimeSheetsInNewStack(file, Start, false)).Hours);
        Assert.False(idle.IsActive);
        Assert.True(InvokeGetPayRunStatus(file).IsActive);
        Assert.True(InvokeStartNewPayRunProcess(file, Start, false).HasActivePayRun);
        Assert.True(check.PayrollSetupStatus);
        Assert.True(check.PayRunActiveInOldStack);
    }

    [Fact]
    public void PayRunValidation()
    {
        var file = NewFile();
        var withoutPays = InvokePayRunValidationContainerValidation(file, New<IPayRunValidationContainer>());
        var withPays = InvokePayRunValidationContainerValidation(file, New<IPayRunValidationContainer>(c => c.PayRun = PayRunOf(New<IEmployeePaymentTemplate>())));

        Assert.Equal(new[] { PayRun_Employees_Required }, InvokeGetValidationRulesInNewStack(file, null).Select(r => r.Code));
        Assert.Equal(new[] { PayRun_Employees_Required }, Codes(withoutPays.ValidationResults));
        Assert.Empty(withPays.ValidationResults);
    }

    [Fact]
    public void EmployeeTemplatesAndLineCalculations()
    {
        var (file, started) = Payroll(true, (20m, 8m));
        var reference = started.ReferenceDataContainer;
        var created = InvokeCreateEmployeeTemplates(file, reference, false);
        var template = created.EmployeePaymentTemplates.Single();
        var line = template.Lines.Single();

        Assert.Equal((160m, 19.2m), (template.TotalAmount, template.SuperAmount));
        Assert.True(created.NeedCheckSGAmountForUnderEighteenEmployee);
        line.Hours = 7.5m;
        Assert.Equal((150m, 18m), (InvokeCalculateAmount(file, reference, template, line).TotalAmount, template.SuperAmount));
        (line.Rate, line.Hours) = (10.01m, 0.5m);
        Assert.Equal((5.01m, 0.6m), (InvokeRecalculateAmount(file, reference, template, line).TotalAmount, template.SuperAmount));
        line.Amount = 100m;
        Assert.Equal((9.99m, 12m), (InvokeRecalculateHours(file, reference, template, line).TotalHours, template.SuperAmount));
        Assert.Equal(5m, InvokeCalculateHours(file, reference, template, (IEmployeePaymentTemplateHourlyLine)line).TotalHours);
    }

    [Fact]
    public void PayRunDocument()
    {
        var (file, started) = Payroll(true, (20m, 8m));
        var save = () => InvokeSavePayRunDocument(file, New<IPayRunContainer>(c => (c.PayRun, c.PayRunParameters) = (started.PayRun, started.PayRunParameters)), false);
        save();
        save();

        Assert.Same(started.PayRun, InvokeLoadPayRunDocument(file, false).PayRun);
        Assert.Single(file.Rows("PayRunDocument"));
        Assert.True(InvokeDeletePayRunDocument(file, false));
        Assert.Null(InvokeLoadPayRunDocument(file, false));
    }

    [Fact]
    public void ExecuteRecapAndPayrollCategories()
    {
        var (file, started) = Payroll(true, (20m, 8m), (10m, 4m));
        var payRun = started.PayRun;
        var recap = InvokeRecapProcess(file, New<IPayEmployeeTemplateContainer>(c => c.PayRun = payRun), false).JournalTransaction;
        var result = InvokeExecutePayRunProcess(file, New<IExecutePayRunContainer>(c => c.PayRun = payRun), false);

        Assert.Equal(new[] { (6, 200m), (2, -200m) }, recap.Lines.Select(l => (l.AccountId, l.Amount)));
        Assert.Equal(200m, result.PayRunSummary.TotalAmount);
        Assert.Same(payRun, file.Db().Get<IPayRun>("PayRun", result.PayRunSummary.PayRunId));
        Assert.Equal(recap.Lines.Select(l => (l.AccountId, l.Amount)), Assert.Single(file.Db().Select<IJournalTransaction>("PayRunJournal")).Lines.Select(l => (l.AccountId, l.Amount)));
    }

    [Fact]
    public void PayRuns_NeedParametersSettingsAndExistingPayrollCategories()
    {
        var file = NewFile();
        var payRun = PayRunOf(New<IEmployeePaymentTemplate>());
        var start = InvokeStartPayRunContainerValidation(file, New<IStartPayRunContainer>());
        var execute = InvokeExecutePayRunProcess(file, New<IExecutePayRunContainer>(c => c.PayRun = payRun), true);

        Assert.Equal(new[] { PayRun_Parameters_Required, Payroll_Settings_Required }, Codes(start.ValidationResults.Concat(execute.ValidationResults)));
        Assert.Null(InvokeRecapProcess(file, New<IPayEmployeeTemplateContainer>(c => c.PayRun = payRun), true).JournalTransaction);
        Assert.Throws<ArgumentException>(() => InvokeAddPayrollCategories(file, 1, new[] { 1 }, false));
    }

    private static IPayRun PayRunOf(params IEmployeePaymentTemplate[] templates)
    {
        return New<IPayRun>(p => p.EmployeePaymentTemplates = templates);
    }
}
