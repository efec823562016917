namespace VALNEVIK.ARLive.Services
{
    public class InitiatePayRunContainerService : ContainerService<IStartPayRunContainer, IInitiatePayRunContainerResult>
    {
        public IPayRunStatus GetPayRunStatus(IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        public IList<IPayrollTimesheetSummaryProjection> LoadTimesheets(IStartPayRunContainer container, IExecutionContext context, bool ignoreWarnings)
        {
            throw new NotImplementedException();
        }

        protected override void Process(IStartPayRunContainer container, IExecutionContext context, IInitiatePayRunContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
