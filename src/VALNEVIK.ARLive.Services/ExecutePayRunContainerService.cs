namespace VALNEVIK.ARLive.Services
{
    public class ExecutePayRunContainerService : ContainerService<IExecutePayRunContainer, IExecutePayRunContainerResult>
    {
        public IJournalTransaction PreviewJournals(IPayEmployeeTemplateContainer container, Tree<IBusinessOperation> defaultTree, bool ignoreWarnings)
        {
            throw new NotImplementedException();
        }

        public void AddPayrollCategories(IExecutionContext context, int employeeId, int[] payrollCategories)
        {
            throw new NotImplementedException();
        }

        protected override void Process(IExecutePayRunContainer container, IExecutionContext context, IExecutePayRunContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
