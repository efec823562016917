/*
 * Declares the validation vocabulary: a severity scale, one code per business rule, a result
 * reporting a code with its severity and parameters, and a descriptor pairing a code and severity
 * with a message.
 */
namespace VALNEVIK.Huxley.API.Core.Validation
{
    /// <summary>
    /// Warning takes value 0, so default(Severity) is Warning.
    /// </summary>
    public enum Severity
    {
        Warning,
        Error
    }

    /// <summary>
    /// Members take implicit values from 0 in declaration order, so InTrayUpdateFailed is 0 and
    /// Card_Doesnt_Exist is 3. Inserting or reordering a member shifts every later value, which
    /// matters wherever codes are kept as numbers.
    /// </summary>
    public enum ValidationCodes
    {
        InTrayUpdateFailed,
        Linked_Document_Doesnt_Exist,
        InTrayDeleteFailed,
        Card_Doesnt_Exist,
        Notification_Recipient_Required,
        Linked_Document_Already_Exists,
        Stp_Business_Abn_Required,
        Stp_PayRun_Payment_Date_Required,
        Stp_PayRun_Has_No_Employees,
        Stp_Employee_Doesnt_Exist,
        Stp_Employee_Tax_File_Number_Required,
        Stp_Employee_Birth_Date_Required,
        Stp_Business_Not_Registered,
        Stp_PayRun_Doesnt_Exist,
        Stp_PayRun_Not_Declared,
        PaySuper_Details_Required,
        Employee_Doesnt_Exist,
        BatchPayment_Doesnt_Exist,
        SuperFund_Name_Required,
        Financial_Year_Doesnt_Exist,
        Previous_Financial_Year_Doesnt_Exist,
        Default_Form_Name_Required,
        Email_Sender_Required,
        Preferences_Required,
        Profit_Split_Required,
        Profit_Split_Doesnt_Exist,
        PayRun_Parameters_Required,
        PayRun_Employees_Required,
        Payroll_Settings_Required,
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
        /// <summary>
        /// Parameters is an object array, so value types placed in it are boxed; it may be null or
        /// empty.
        /// </summary>
        object[] Parameters { get; set; }
    }

    public interface IBusinessRuleDescriptor
    {
        ValidationCodes Code { get; }
        Severity Severity { get; }
        string Message { get; }
    }
}
