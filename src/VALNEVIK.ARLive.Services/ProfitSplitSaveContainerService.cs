namespace VALNEVIK.ARLive.Services
{
    public class ProfitSplitSaveContainerService : ContainerService<IProfitSplitContainer, IProfitSplitContainerResult>
    {
        public ProfitSplitContainerService.ProfitSplitContainerServiceResult GetAllProfitSplits(IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        public ProfitSplitContainerService.ProfitSplitContainerServiceResult GetProfitSplit(IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        protected override void Process(IProfitSplitContainer container, IExecutionContext context, IProfitSplitContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
