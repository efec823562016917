namespace VALNEVIK.ARLive.PaymentSummaries
{
    public class PaymentSummaryAssistantContainerService : ContainerService<IPaymentSummaryAssistantContainer, IPaymentSummaryAssistantContainerServiceResult>
    {
        protected override void Process(IPaymentSummaryAssistantContainer container, IExecutionContext context, IPaymentSummaryAssistantContainerServiceResult result)
        {
            throw new NotImplementedException();
        }
    }
}
