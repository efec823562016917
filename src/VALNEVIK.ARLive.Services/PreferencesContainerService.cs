/*
 * Keeps a single preferences record by reusing the stored record's id on each save.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Saves the company file's one preferences record.
    /// </summary>
    public class PreferencesContainerService : ContainerService<IPreferencesContainer, IPreferencesContainerResult>
    {
        public override IEnumerable<BusinessRule<IPreferencesContainer>> Rules => new[]
        {
            new BusinessRule<IPreferencesContainer>(ValidationCodes.Preferences_Required, Severity.Error, "There are no preferences to save.",
                (container, context) => container.Preferences == null)
        };

        protected override void Process(IPreferencesContainer container, IExecutionContext context, IPreferencesContainerResult result)
        {
            // Only the first stored record is read. When none exists, Save is given id 0. The id
            // that Save returns is written back onto the container's preferences.
            var saved = context.Connection.Select<IPreferences>(Tables.Preferences).FirstOrDefault();
            container.Preferences.Id = context.Connection.Save(Tables.Preferences, saved?.Id ?? 0, container.Preferences);
        }
    }
}
