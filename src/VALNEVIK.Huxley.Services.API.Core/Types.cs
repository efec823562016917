namespace VALNEVIK.Huxley.Services.API.Core
{
    public interface ISAPICompanyFile : ICompanyFile
    {
        Guid? LoginSessionId { get; set; }
        object Connection { get; set; }
        ICompanyFileLicence Licence { get; set; }
        ICulture Culture { get; set; }
        IUser CurrentUser { get; set; }
        bool IsOnlineFile { get; set; }
        Guid? CloudDataFileGuid { get; set; }
        IComponentContainer Container { get; set; }
        Guid? UserAuthenticationId { get; set; }
        ICompany Company { get; set; }
    }

    public interface IUser
    {
        int Id { get; set; }
        string Name { get; set; }
    }

    public interface ICompany
    {
        string CompanyName { get; set; }
    }

    public interface IComponentContainer
    {
        T Resolve<T>();
    }

    /// <summary>
    /// The company file server's connection: records of named tables, keyed by the id that Insert assigns.
    /// </summary>
    public interface ISAPIConnection
    {
        int Insert(string table, object record);
        void Update(string table, int id, object record);
        /// <summary>
        /// Returns default when the table holds no record with that id.
        /// </summary>
        T Get<T>(string table, int id);
        IList<T> Select<T>(string table);
        bool Delete(string table, int id);
    }
}
