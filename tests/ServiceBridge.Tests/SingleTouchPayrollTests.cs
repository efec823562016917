/*
 * Tests single-touch payroll: validating a pay run's data, the readiness check, declaring and
 * sending a pay event, reading its status, and saving payment summaries. A business row and its
 * online record are both needed, and a pay run must be declared before its pay event is sent. Data
 * errors come back in separate business, pay-run and employee lists.
 */
using VALNEVIK.Huxley.API.DTO;

public class SingleTouchPayrollTests
{
    private readonly ISAPICompanyFile file = NewFile();

    [Fact]
    public void SingleTouchPayroll()
    {
        Business("1");
        // The online STP service also has to know the business; without this seed the readiness
        // check gives Stp_Business_Not_Registered, as the last test shows.
        Seed($"{file.Application.ConfigurationSettings.StpApiUrl}/{file.Licence.DataFileGuid}/business", new { Abn = "1" });
        var payRun = PayRun(Employee("123", DateTime.Today), Employee("456", DateTime.Today));
        var data = InvokeExecuteSingleTouchPayRunDataValidationProcess(file, New<IExecutePayRunContainer>(c => c.PayRun = payRun), false);
        var ready = InvokeProcessSingleTouchPayrollReadinessCheck(file, New<ISingleTouchPayrollContainer>(), false);
        var declared = InvokeDeclareStpPayRun(file, New<IDeclareStpPayRunContainer>(c => c.PayRunId = payRun.PayRunId), false);
        var sent = InvokeSendPayEventProcess(file, New<ISendPayEventContainer>(c => c.PayRunId = payRun.PayRunId), false);
        var status = InvokeGetStpPayRunStatus(file, null, payRun.PayRunId);

        Assert.Empty(data.BusinessErrors.Concat(data.PayrunErrors).Concat(data.EmployeeErrors));
        Assert.Empty(ready.ValidationResults.Concat(declared.ValidationResults).Concat(sent.ValidationResults));
        // DeclaredBy is expected to be the file's current user name, left unchanged here.
        Assert.Equal("Administrator", Assert.Single(file.Db().Select<IDeclareStpPayRunContainer>("StpDeclaration")).DeclaredBy);
        Assert.Equal("1", InvokeGetStpBusinessDetails(file, null).Abn);
        Assert.Equal("Sent", status.Status);
        // Employees are listed in the pay run's template order.
        Assert.Equal(new[] { "123", "456" }, status.Employees.Select(e => e.TaxFileNumber));
    }

    [Fact]
    public void PaymentSummaries()
    {
        var summaries = new[] { New<IEmployeePaymentSummary>(), New<IEmployeePaymentSummary>() };
        var saved = InvokeSavePaymentSummaryProcess(file, summaries, false);

        Assert.Equal(summaries, file.Db().Select<IEmployeePaymentSummary>("PaymentSummary"));
        Assert.Equal(saved.EmployeePaymentSummaries, summaries);
        // Every summary object is stamped with the one non-empty session id the save returns.
        Assert.All(summaries, s => Assert.Equal(saved.EmployeePaymentSummarySessionId, s.SessionId));
        Assert.NotEqual(Guid.Empty, saved.EmployeePaymentSummarySessionId);
    }

    [Fact]
    public void SingleTouchPayrollData_ErrorsAreSplitByBusinessPayRunAndEmployee()
    {
        // This pay run has one employee lacking both tax file number and birth date, plus id 99,
        // which names no employee. No business row is inserted, so the ABN error comes too.
        var payRun = PayRun(Employee(null, null), 99);
        // Clearing the date the helper set to today gives the payment-date error.
        payRun.PaymentDate = default;
        var result = InvokeExecuteSingleTouchPayRunDataValidationProcess(file, New<IExecutePayRunContainer>(c => c.PayRun = payRun), false);
        var empty = InvokeExecuteSingleTouchPayRunDataValidationProcess(file, New<IExecutePayRunContainer>(c => c.PayRun = PayRun()), false);

        Assert.Equal(new[] { Stp_Business_Abn_Required }, Codes(result.BusinessErrors));
        Assert.Equal(new[] { Stp_PayRun_Payment_Date_Required }, Codes(result.PayrunErrors));
        // Employee errors follow the template order: the first employee's two, then 99's.
        Assert.Equal(new[] { Stp_Employee_Tax_File_Number_Required, Stp_Employee_Birth_Date_Required, Stp_Employee_Doesnt_Exist }, Codes(result.EmployeeErrors));
        Assert.Equal(new[] { Stp_PayRun_Has_No_Employees }, Codes(empty.PayrunErrors));
    }

    [Fact]
    public void PayEvents_NeedARegisteredBusinessAndADeclaredPayRun()
    {
        Business("1");
        var payRunId = PayRun().PayRunId;
        // There is no STP seed here, so readiness fails although the business row exists. Pay run
        // 99 cannot be declared, and the real pay run, never declared, cannot have its pay event
        // sent.
        var results = InvokeProcessSingleTouchPayrollReadinessCheck(file, New<ISingleTouchPayrollContainer>(), false).ValidationResults
            .Concat(InvokeDeclareStpPayRun(file, New<IDeclareStpPayRunContainer>(c => c.PayRunId = 99), false).ValidationResults)
            .Concat(InvokeSendPayEventProcess(file, New<ISendPayEventContainer>(c => c.PayRunId = payRunId), false).ValidationResults);

        Assert.Equal(new[] { Stp_Business_Not_Registered, Stp_PayRun_Doesnt_Exist, Stp_PayRun_Not_Declared }, Codes(results));
    }

    private void Business(string abn)
    {
        file.Db().Insert("Business", New<IStpBusinessDetails>(b => b.Abn = abn));
    }

    private int Employee(string taxFileNumber, DateTime? dateOfBirth)
    {
        // Returns the inserted row's id for use as a template's EmployeeId.
        return file.Db().Insert("Employee", New<IEmployee>(e => (e.TaxFileNumber, e.DateOfBirth) = (taxFileNumber, dateOfBirth)));
    }

    private IPayRun PayRun(params int[] employeeIds)
    {
        // The pay run is dated today with one template per employee id; with no ids the template
        // list is empty.
        var payRun = New<IPayRun>(p => (p.PaymentDate, p.EmployeePaymentTemplates) = (DateTime.Today, employeeIds.Select(id => New<IEmployeePaymentTemplate>(t => t.EmployeeId = id)).ToList()));
        // The insert's id is written back onto the object so later calls can name the run.
        payRun.PayRunId = file.Db().Insert("PayRun", payRun);
        return payRun;
    }
}
