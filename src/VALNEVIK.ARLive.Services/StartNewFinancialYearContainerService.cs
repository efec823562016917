namespace VALNEVIK.ARLive.Services
{
    public class StartNewFinancialYearContainerService : ContainerService<IStartNewFinancialYearContainer, IStartNewFinancialYearContainerResult>
    {
        protected override void Process(IStartNewFinancialYearContainer container, IExecutionContext context, IStartNewFinancialYearContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
