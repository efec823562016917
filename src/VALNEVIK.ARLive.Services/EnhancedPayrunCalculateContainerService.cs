namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Starts a pay run as StartPayRunContainerService does, with the pay period's timesheet hours where there are any.
    /// </summary>
    public class EnhancedPayrunCalculateContainerService : StartPayRunContainerService
    {
        protected override bool UsesTimesheets => true;
    }
}
