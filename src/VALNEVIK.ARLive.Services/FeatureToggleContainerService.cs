/*
 * Fetches the company file's feature settings from the feature toggle service, keyed by the data
 * file's guid. Each JSON value is turned into a plain .NET value before it reaches the result.
 */
using System.Text.Json;

namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Reads the company file's feature settings from the feature toggle service.
    /// </summary>
    public class FeatureToggleContainerService : ContainerService<IFeatureToggleContainer, IFeatureToggleContainerResult>
    {
        protected override void Process(IFeatureToggleContainer container, IExecutionContext context, IFeatureToggleContainerResult result)
        {
            var settings = new OnlineServiceClient(context.Configuration.FeatureToggleApiUrl)
                .Get<Dictionary<string, JsonElement>>(context.Licence.DataFileGuid.ToString());
            // A null reply becomes an empty dictionary, so FeatureSettingsDict is not null after
            // Process.
            result.FeatureSettingsDict = (settings ?? new Dictionary<string, JsonElement>()).ToDictionary(s => s.Key, s => Value(s.Value));
        }

        private static object Value(JsonElement value)
        {
            // Booleans, numbers and strings are unwrapped, with every number read as a decimal, so
            // 3 becomes 3m. Objects, arrays and JSON null stay as JsonElement.
            return value.ValueKind switch
            {
                JsonValueKind.True or JsonValueKind.False => value.GetBoolean(),
                JsonValueKind.Number => value.GetDecimal(),
                JsonValueKind.String => value.GetString(),
                _ => value
            };
        }
    }
}
