/*
 * Checks a payment's BSB and account number against fixed patterns. It reports Invalid with one
 * message per failed check, or Valid when none fail.
 */
using System.Text.RegularExpressions;

namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Checks the BSB and account number that identify a payment.
    /// </summary>
    public class PaymentValidationContainerService : ContainerService<IPaymentIdentificationContainer, IPaymentValidationContainerResult>
    {
        protected override void Process(IPaymentIdentificationContainer container, IExecutionContext context, IPaymentValidationContainerResult result)
        {
            // Null counts as empty, which fails both patterns. \z anchors at the true end of the
            // string, so "062000\n" fails where $ would let it through.
            result.Reasons = new[] { (container.Bsb, @"^\d{3}-?\d{3}\z", "The BSB must be six digits."), (container.AccountNumber, @"^\d{1,9}\z", "The account number must be one to nine digits.") }
                .Where(check => !Regex.IsMatch(check.Item1 ?? "", check.Item2)).Select(check => check.Item3).ToList();
            result.Status = result.Reasons.Any() ? "Invalid" : "Valid";
            // Reasons keep the order BSB then account number, so the message is the BSB one when
            // both fail, and null when the payment is valid.
            result.ErrorMessage = result.Reasons.FirstOrDefault();
        }
    }
}
