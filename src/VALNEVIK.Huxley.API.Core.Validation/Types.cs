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
        Financial_Year_Doesnt_Exist,
        Previous_Financial_Year_Doesnt_Exist,
        Default_Form_Name_Required,
        Email_Sender_Required,
        Preferences_Required,
        Profit_Split_Required,
        Profit_Split_Doesnt_Exist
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
