/*
 * Exercises the settings calls against a new company file per test: financial years, default
 * forms, email profiles, preferences, profit splits, validation rules and payment identification.
 * Each test checks saved rows and returned validation codes. Year writes a financial-year row
 * straight to the database, while the other helpers save through the process calls.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Services.Entities;

public class SettingsTests
{
    private readonly ISAPICompanyFile file = NewFile();

    [Fact]
    public void FinancialYearStartAndRollback()
    {
        Year(2024);
        // Starting from 2024 makes 2025 current with 2024 previous, and rolling back makes 2024
        // current again.
        InvokeStartNewFinancialYearProcess(file, null, false);
        var loaded = InvokeLoadRollbackFinancialYear(file);
        InvokeProcessRollbackFinancialYear(file, null, false);

        Assert.Equal((2025, 2024), (loaded.CurrentYear, loaded.PreviousYear));
        Assert.Empty(loaded.ValidationResults);
        Assert.Equal(2024, InvokeLoadRollbackFinancialYear(file).CurrentYear);
    }

    [Fact]
    public void IdentifierSequences()
    {
        // Only the return type is checked when null is passed.
        Assert.IsType<InvokeSetIdentifierSequencesReturn>(InvokeSetIdentifierSequences(file, null));
    }

    [Fact]
    public void CompanyDefaultForms()
    {
        var saved = InvokeCompanyDefaultFormProcess(file, New<ICompanyDefaultFormContainer>(c => c.CompanyDefaultForm = New<ICompanyDefaultForm>(f => f.FormName = "Fancy")), false);
        var fancy = InvokeGetCompanyDefaultFormByFormType(file, CompanyDefaultFormType.Invoice);
        // Setting the invoice form by type updates the row the process call saved, so one row
        // remains.
        InvokeSetCompanyDefaultFormByFormType(file, CompanyDefaultFormType.Invoice, "Short");

        Assert.Empty(saved.ValidationResults);
        Assert.Equal(("Fancy", "Short"), (fancy, InvokeGetCompanyDefaultFormByFormType(file, CompanyDefaultFormType.Invoice)));
        Assert.Single(file.Rows("CompanyDefaultForm"));
    }

    [Fact]
    public void SendEmailProfiles()
    {
        var first = Profile(1, true);
        Profile(2, true);
        var id = first.Id;
        first.DefaultEmailSenderId = 3;
        // Resaving the first profile with sender 3 keeps its Id. The later default profile for
        // sender 2 replaces the earlier one, leaving two profiles and clearing the first profile's
        // default flag.
        Profile(first);
        var replacing = Profile(2, true);

        Assert.Equal(new[] { (id, 3), (replacing.Id, 2) }, InvokeGetCompanySendEmailProfiles(file).CompanySendEmailProfiles.Select(p => (p.Id, p.DefaultEmailSenderId)));
        Assert.Same(replacing, InvokeGetCompanyDefaultSendEmailProfile(file));
        Assert.Same(first, InvokeGetCompanySendEmailProfileByDefaultEmailSenderId(file, 3).CompanySendEmailProfile);
        Assert.False(first.IsDefault);
    }

    [Fact]
    public void Preferences()
    {
        SavePreferences(New<IPreferences>());
        var second = New<IPreferences>();
        // Saving preferences again replaces the row instead of adding one.
        SavePreferences(second);

        Assert.Same(second, Assert.Single(file.Rows("Preferences")));
    }

    [Fact]
    public void ProfitSplits()
    {
        var current = New<IProfitSplit>(s => s.StartDate = DateTime.Today);
        var next = New<IProfitSplit>(s => s.StartDate = DateTime.Today.AddDays(1));
        var id = ProfitSplit(current).ProfitSplitId;
        ProfitSplit(next);
        // Moving the current split's start to yesterday and saving keeps its id. The split
        // returned as current is the one already started, and deleting it leaves only tomorrow's.
        current.StartDate = DateTime.Today.AddDays(-1);

        Assert.Equal(id, ProfitSplit(current).ProfitSplitId);
        Assert.Same(current, InvokeGetProfitSplit(file).ProfitSplit);
        Assert.Empty(InvokeDeleteProfitSplit(file, id, false).ValidationResults);
        Assert.Same(next, Assert.Single(InvokeGetAllProfitSplits(file).ProfitSplitList));
    }

    [Fact]
    public void ValidationRulesAndValidation()
    {
        var rules = InvokeGetValidationRules(file, New<IValidationRulesContainer>(c => c.ContainerName = nameof(ISaleEventContainer)));
        // Card 7 is set but absent in a new file, so of the two sale rules only Card_Doesnt_Exist
        // breaks.
        var checkedSale = InvokeValidationContainerValidation(file, New<IValidationContainer>(c => c.Container = New<ISaleEventContainer>(s => s.SaleEvent = New<ISaleEvent>(e => e.CardId = 7))));

        Assert.Equal(new[] { Card_Required, Card_Doesnt_Exist }, rules.Select(r => r.Code));
        Assert.Equal(new[] { Card_Doesnt_Exist }, Codes(checkedSale.ValidationResults));
        Assert.Single(InvokeGetValidationRules(file, New<IValidationRulesContainer>(c => c.ContainerName = nameof(IStartPayRunContainer))));
    }

    [Fact]
    public void PaymentIdentification()
    {
        var check = (string bsb, string accountNumber) => InvokePaymentIdentificationProcess(file, New<IPaymentIdentificationContainer>(c => (c.Bsb, c.AccountNumber) = (bsb, accountNumber)), false);
        // A five-digit BSB and a ten-digit account fail both checks, giving two reasons, and the
        // message is the first one.
        var invalid = check("06200", "1234567890");

        Assert.Equal("Valid", check("062-000", "1234").Status);
        // A trailing newline makes the BSB invalid.
        Assert.Equal("Invalid", check("062000\n", "1234").Status);
        Assert.Equal("Invalid", invalid.Status);
        Assert.Equal(2, invalid.Reasons.Count);
        Assert.Equal(invalid.Reasons[0], invalid.ErrorMessage);
    }

    [Fact]
    public void FinancialYears_StartFromAYear_RollBackToAPreviousOne()
    {
        var start = InvokeStartNewFinancialYearProcess(file, null, true);
        Year(2024);
        var rollback = InvokeProcessRollbackFinancialYear(file, null, true);

        // Starting a year with none on file fails, and so does rolling back with only 2024;
        // neither call adds a row.
        Assert.Equal(new[] { Financial_Year_Doesnt_Exist, Previous_Financial_Year_Doesnt_Exist }, Codes(start.ValidationResults.Concat(rollback.ValidationResults)));
        Assert.Single(file.Rows("FinancialYear"));
    }

    [Fact]
    public void SettingsWithoutTheirRecordOrRequiredField_AreRefused()
    {
        var results = InvokeSetCompanyDefaultFormByFormType(file, CompanyDefaultFormType.Invoice, "").ValidationResults
            .Concat(InvokeCompanySendEmailProfileProcess(file, New<ICompanySendEmailProfileContainer>(c => c.CompanySendEmailProfile = New<ICompanySendEmailProfile>()), true).ValidationResults)
            .Concat(SavePreferences(null).ValidationResults)
            .Concat(InvokeProcessProfitSplit(file, New<IProfitSplitContainer>(), true).ValidationResults)
            .Concat(ProfitSplit(New<IProfitSplit>(s => s.Id = 99)).ValidationResults)
            .Concat(InvokeDeleteProfitSplit(file, 99, true).ValidationResults);

        // Each refusal yields one code, in call order: empty form name, profile without a sender,
        // null preferences, missing split, and split id 99, which doesn't exist, both when saving
        // and when deleting.
        Assert.Equal(new[] { Default_Form_Name_Required, Email_Sender_Required, Preferences_Required, Profit_Split_Required, Profit_Split_Doesnt_Exist, Profit_Split_Doesnt_Exist }, Codes(results));
    }

    private void Year(int year)
    {
        var financialYear = New<IFinancialYear>(y => y.Year = year);
        // The id returned by the insert is written back onto the entity.
        financialYear.Id = file.Db().Insert("FinancialYear", financialYear);
    }

    private ICompanySendEmailProfile Profile(int senderId, bool isDefault)
    {
        return Profile(New<ICompanySendEmailProfile>(p => (p.DefaultEmailSenderId, p.IsDefault) = (senderId, isDefault)));
    }

    private ICompanySendEmailProfile Profile(ICompanySendEmailProfile profile)
    {
        InvokeCompanySendEmailProfileProcess(file, New<ICompanySendEmailProfileContainer>(c => c.CompanySendEmailProfile = profile), false);
        return profile;
    }

    private PreferencesProcessReturn SavePreferences(IPreferences preferences)
    {
        // Passing null here is how the Preferences_Required case is reached.
        return InvokeProcessPreferences(file, New<IPreferencesContainer>(c => c.Preferences = preferences), true);
    }

    private ProfitSplitService.ProfitSplitProcessReturn ProfitSplit(IProfitSplit split)
    {
        return InvokeProcessProfitSplit(file, New<IProfitSplitContainer>(c => c.ProfitSplit = split), true);
    }
}
