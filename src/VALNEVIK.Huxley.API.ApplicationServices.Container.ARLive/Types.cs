/*
 * Declares a container holding the employee payment summaries as a sequence.
 */
namespace VALNEVIK.Huxley.API.ApplicationServices.Container.ARLive
{
    public interface IPaymentSummaryAssistantContainer
    {
        IEnumerable<IEmployeePaymentSummary> EmployeePaymentSummaries { get; set; }
    }
}
