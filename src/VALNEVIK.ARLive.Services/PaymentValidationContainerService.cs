namespace VALNEVIK.ARLive.Services
{
    public class PaymentValidationContainerService : ContainerService<IPaymentIdentificationContainer, IPaymentValidationContainerResult>
    {
        protected override void Process(IPaymentIdentificationContainer container, IExecutionContext context, IPaymentValidationContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
