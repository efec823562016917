namespace VALNEVIK.ARLive.Services
{
    public class RollbackFinancialYearContainerService : ContainerService<IRollbackFinancialYearContainer, IRollbackFinancialYearContainerResult>
    {
        public IRollbackFinancialYearContainerResult LoadContainer(IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        protected override void Process(IRollbackFinancialYearContainer container, IExecutionContext context, IRollbackFinancialYearContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
