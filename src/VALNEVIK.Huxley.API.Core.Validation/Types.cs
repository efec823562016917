namespace VALNEVIK.Huxley.API.Core.Validation
{
    public enum Severity
    {
        Warning,
        Error
    }

    public enum ValidationCodes
    {
        InTrayUpdateFailed,
        Linked_Document_Doesnt_Exist,
        InTrayDeleteFailed,
        Sale_Card_Required,
        Card_Doesnt_Exist,
        PayRun_Parameters_Required,
        PayRun_Employees_Required,
        Payroll_Settings_Required
    }

    public interface IValidationResult
    {
        ValidationCodes Code { get; set; }
        Severity Severity { get; set; }
        object[] Parameters { get; set; }
    }

    public interface IBusinessRuleDescriptor
    {
        ValidationCodes Code { get; }
        Severity Severity { get; }
        string Message { get; }
    }
}
