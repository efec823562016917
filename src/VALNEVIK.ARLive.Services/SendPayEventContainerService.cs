namespace VALNEVIK.ARLive.Services
{
    public class SendPayEventContainerService : ContainerService<ISendPayEventContainer, ISendPayEventContainerResult>
    {
        public IEmployeePaymentStatus GetStpPayRunStatus(IExecutionContext context, string authToken, int paymentEventId)
        {
            throw new NotImplementedException();
        }

        public IStpBusinessDetails GetStpBusinessDetails(IExecutionContext context, string authToken)
        {
            throw new NotImplementedException();
        }

        protected override void Process(ISendPayEventContainer container, IExecutionContext context, ISendPayEventContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
