/*
 * Declares a licence holding a data file Guid, null when absent.
 */
namespace VALNEVIK.Huxley.API.Security.Licensing
{
    public interface ICompanyFileLicence
    {
        Guid? DataFileGuid { get; set; }
    }
}
