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
        Card_Required,
        Supplier_Invoice_Number_Used,
        Journal_Not_Balanced,
        Journal_Doesnt_Exist,
        Account_Doesnt_Exist,
        Header_Account_Has_Accounts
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
