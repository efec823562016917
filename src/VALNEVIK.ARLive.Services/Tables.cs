namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// The company file's tables, by the names the connection knows them under.
    /// </summary>
    public static class Tables
    {
        public const string Card = "Card";
        public const string BusinessEvent = "BusinessEvent";
        public const string Sale = "Sale";
        public const string Employee = "Employee";
        public const string PayRun = "PayRun";
        public const string CashPayment = "CashPayment";
        public const string CashReceipt = "CashReceipt";
        public const string Purchase = "Purchase";
        public const string RecordJournal = "RecordJournal";
        public const string Account = "Account";
        public const string Category = "Category";
    }
}
