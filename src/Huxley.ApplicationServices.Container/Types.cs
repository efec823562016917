/*
 * Holds a payment identification outcome as plain settable properties: a status, its reasons and
 * an error message.
 */
namespace Huxley.ApplicationServices.Container
{
    public class PaymentIdentificationContainerResult : IPaymentIdentificationContainerResult
    {
        public string Status { get; set; }
        public IList<string> Reasons { get; set; }
        public string ErrorMessage { get; set; }
    }
}
