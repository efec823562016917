/// <summary>
/// Checks that calls take the user and company from the company file they are given. After the test
/// renames them, the loaded pay run document reports user Clerk, and the single STP business error
/// carries Acme as its parameter. A null login session makes a sale throw
/// InvalidOperationException.
/// </summary>
public class ExecutionContextTests
{
    [Fact]
    public void ExecutionContextFromACompanyFile()
    {
        var file = NewFile();
        (file.CurrentUser.Name, file.Company.CompanyName) = ("Clerk", "Acme");
        InvokeSavePayRunDocument(file, New<IPayRunContainer>(), false);
        var errors = InvokeExecuteSingleTouchPayRunDataValidationProcess(file, New<IExecutePayRunContainer>(), false);

        Assert.Equal("Clerk", InvokeLoadPayRunDocument(file, false).UserName);
        Assert.Equal("Acme", Assert.Single(errors.BusinessErrors).Parameters.Single());
    }

    [Fact]
    public void ACompanyFileWithoutALoginSession_IsRefused()
    {
        var file = NewFile();
        file.LoginSessionId = null;

        Assert.Throws<InvalidOperationException>(() => InvokeSaleEventProcess(file, New<ISaleEventContainer>(), false));
    }
}
