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
        public const string PayrollCategory = "PayrollCategory";
        public const string PayrollSettings = "PayrollSettings";
        public const string Timesheet = "Timesheet";
        public const string PayRunDocument = "PayRunDocument";
        public const string PayRunJournal = "PayRunJournal";
    }
}
