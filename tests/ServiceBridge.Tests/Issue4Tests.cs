using static StandIns;

public class Issue4Tests
{
    ISAPICompanyFile file = NewFile();

    [Fact]
    public void FinancialYear_StartsAndRollsBack()
    {
        var year = New<IFinancialYear>(y => y.Year = 2024);
        year.Id = file.Db().Insert("FinancialYear", year);
        Assert.NotEmpty(Bridge.InvokeProcessRollbackFinancialYear(file, null, true).ValidationResults);
        Bridge.InvokeStartNewFinancialYearProcess(file, null, false);
        var loaded = Bridge.InvokeLoadRollbackFinancialYear(file);
        Bridge.InvokeProcessRollbackFinancialYear(file, null, false);
        Assert.Equal((2025, 2024), (loaded.CurrentYear, loaded.PreviousYear));
        Assert.Equal(2024, Bridge.InvokeLoadRollbackFinancialYear(file).CurrentYear);
    }

    [Fact]
    public void FormsAndPreferences_AreReplaced()
    {
        Bridge.InvokeCompanyDefaultFormProcess(file, New<ICompanyDefaultFormContainer>(c => c.CompanyDefaultForm = New<ICompanyDefaultForm>(f => f.FormName = "Fancy")), false);
        Bridge.InvokeSetCompanyDefaultFormByFormType(file, default, "Short");
        var savePreferences = () => Bridge.InvokeProcessPreferences(file, New<IPreferencesContainer>(c => c.Preferences = New<IPreferences>()), false);
        savePreferences();
        savePreferences();
        Assert.Equal("Short", Bridge.InvokeGetCompanyDefaultFormByFormType(file, default));
        Assert.Single(file.Db().Select<object>("CompanyDefaultForm"));
        Assert.Single(file.Db().Select<IPreferences>("Preferences"));
    }

    [Fact]
    public void EmailProfiles_OnePerSenderOneDefault()
    {
        foreach (var sender in new[] { 1, 2, 2 })
        {
            Bridge.InvokeCompanySendEmailProfileProcess(file, New<ICompanySendEmailProfileContainer>(c => c.CompanySendEmailProfile = New<ICompanySendEmailProfile>(p => { p.DefaultEmailSenderId = sender; p.IsDefault = true; })), false);
        }
        Assert.Equal(2, Bridge.InvokeGetCompanySendEmailProfiles(file).CompanySendEmailProfiles.Count);
        Assert.Equal(2, Bridge.InvokeGetCompanyDefaultSendEmailProfile(file).DefaultEmailSenderId);
        Assert.False(Bridge.InvokeGetCompanySendEmailProfileByDefaultEmailSenderId(file, 1).CompanySendEmailProfile.IsDefault);
    }

    [Fact]
    public void ProfitSplits_CurrentIsTheLatestStarted()
    {
        var current = New<IProfitSplit>(s => s.StartDate = DateTime.Today);
        var save = (IProfitSplit split) => Bridge.InvokeProcessProfitSplit(file, New<IProfitSplitContainer>(c => c.ProfitSplit = split), false).ProfitSplitId;
        save(New<IProfitSplit>(s => s.StartDate = DateTime.Today.AddDays(1)));
        Assert.Equal(save(current), save(current));
        Assert.Same(current, Bridge.InvokeGetProfitSplit(file).ProfitSplit);
        Bridge.InvokeDeleteProfitSplit(file, current.Id, false);
        Assert.NotEmpty(Bridge.InvokeDeleteProfitSplit(file, current.Id, false).ValidationResults);
        Assert.Single(Bridge.InvokeGetAllProfitSplits(file).ProfitSplitList);
    }

    [Fact]
    public void Validation_UsesTheContainersRules()
    {
        var rules = Bridge.InvokeGetValidationRules(file, New<IValidationRulesContainer>(c => c.ContainerName = nameof(ISaleEventContainer)));
        Assert.Equal(2, rules.Count());
        Assert.Equal(rules.Last().Code, Bridge.InvokeValidationContainerValidation(file, New<IValidationContainer>(c => c.Container = New<ISaleEventContainer>(s => s.SaleEvent = New<ISaleEvent>(e => e.CardId = 7)))).ValidationResults.Single().Code);
    }

    [Fact]
    public void PaymentIdentification_IsChecked()
    {
        var check = (string bsb) => Bridge.InvokePaymentIdentificationProcess(file, New<IPaymentIdentificationContainer>(c => { c.Bsb = bsb; c.AccountNumber = "1234"; }), false);
        var invalid = check("06200");
        Assert.Equal("Valid", check("062-000").Status);
        Assert.Equal(("Invalid", invalid.Reasons.Single()), (invalid.Status, invalid.ErrorMessage));
    }
}
