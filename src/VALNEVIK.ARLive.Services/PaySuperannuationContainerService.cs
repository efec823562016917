namespace VALNEVIK.ARLive.Services
{
    public class PaySuperannuationContainerService : ContainerService<IPaySuperannuationContainer, IPaySuperannuationContainerResult>
    {
        public PaySuperannuationContainerResult LoadSuperSummaryForId(IExecutionContext context, int superEventId)
        {
            throw new NotImplementedException();
        }

        public PaySuperannuationContainerResult LoadSuperSummary(IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        public IJournalTransaction PreviewJournals(IPaySuperannuationContainer container, IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        public void GetSuperServiceBatchValidationError(IGetBatchValidationContainer container, IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        protected override void Process(IPaySuperannuationContainer container, IExecutionContext context, IPaySuperannuationContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
