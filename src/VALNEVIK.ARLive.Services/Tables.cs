/*
 * Gives each table the connection works with a fixed string name, and adds one extension that
 * writes a record through ISAPIConnection. Save chooses between Insert and Update by looking only
 * at the id. It then returns the id the record is stored under, so storing that id back on the
 * record makes the next save an update rather than a second insert.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// The company file's tables, by the names the connection knows them under.
    /// </summary>
    public static class Tables
    {
        /// <summary>
        /// Each value equals its member name, so Tables.Card is the string Card; renaming a member
        /// alone leaves the table name as it was.
        /// </summary>
        public const string Card = "Card";
        public const string BusinessEvent = "BusinessEvent";
        public const string Sale = "Sale";
        public const string Employee = "Employee";
        public const string PayRun = "PayRun";
        public const string LinkedDocument = "LinkedDocument";
        public const string Business = "Business";
        public const string StpDeclaration = "StpDeclaration";
        public const string PaymentSummary = "PaymentSummary";
        public const string SuperEvent = "SuperEvent";
        public const string SuperBatchPayment = "SuperBatchPayment";
        public const string SuperFund = "SuperFund";
        public const string LiveServiceStatus = "LiveServiceStatus";
        public const string FinancialYear = "FinancialYear";
        public const string CompanyDefaultForm = "CompanyDefaultForm";
        public const string CompanySendEmailProfile = "CompanySendEmailProfile";
        public const string Preferences = "Preferences";
        public const string ProfitSplit = "ProfitSplit";
        public const string PayrollCategory = "PayrollCategory";
        public const string PayrollSettings = "PayrollSettings";
        public const string Timesheet = "Timesheet";
        public const string PayRunDocument = "PayRunDocument";
        public const string PayRunJournal = "PayRunJournal";
        public const string CashPayment = "CashPayment";
        public const string CashReceipt = "CashReceipt";
        public const string Purchase = "Purchase";
        public const string RecordJournal = "RecordJournal";
        public const string Account = "Account";
        public const string Category = "Category";

        /// <summary>
        /// Updates the record under the id it carries, or inserts it when it carries none; returns its id.
        /// </summary>
        public static int Save(this ISAPIConnection connection, string table, int id, object record)
        {
            // Zero marks a record not yet stored; any other id, negative ones included, goes to
            // Update.
            if (id == 0)
            {
                // The id returned is whatever Insert assigned, not the 0 passed in.
                return connection.Insert(table, record);
            }

            // Update returns nothing, so the given id comes back: Save(conn, Tables.Sale, 7, sale)
            // returns 7.
            connection.Update(table, id, record);
            return id;
        }
    }
}
