/*
 * Declares a company file with its Guid and application, which holds the service settings, an
 * optional client time and a version.
 */
namespace VALNEVIK.Huxley.API.Core
{
    public interface ICompanyFile
    {
        Guid Id { get; set; }
        IApplication Application { get; set; }
    }

    public interface IApplication
    {
        IHuxleyConfigurationSettings ConfigurationSettings { get; set; }
        DateTime? ClientTime { get; set; }
        Version Version { get; set; }
    }

    public interface ICulture
    {
    }
}
