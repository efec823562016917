/*
 * Marks a stored super batch payment as authorised. The rule checks that the batch exists; then
 * the changed batch is sent to the super service, and the service's reply is stored locally and
 * returned.
 */
namespace VALNEVIK.ARLive.Services
{
    public class AuthorisePaymentContainerService : ContainerService<IAuthorisePaymentContainer, IAuthorisePaymentContainerResult>
    {
        public override IEnumerable<BusinessRule<IAuthorisePaymentContainer>> Rules => new[]
        {
            new BusinessRule<IAuthorisePaymentContainer>(ValidationCodes.BatchPayment_Doesnt_Exist, Severity.Error, "The batch payment does not exist.",
                (container, context) => container.BatchPayment == null || context.Connection.Get<object>(Tables.SuperBatchPayment, container.BatchPayment.BatchPaymentId) == null)
        };

        protected override void Process(IAuthorisePaymentContainer container, IExecutionContext context, IAuthorisePaymentContainerResult result)
        {
            var batch = container.BatchPayment;
            batch.Status = "Authorised";
            result.BatchPayment = MSuperService.Client(context).Put<ISuperBatchPayment>($"batches/{batch.BatchPaymentId}", batch);
            // The local row is overwritten with the service's reply rather than with the batch
            // that was sent.
            context.Connection.Update(Tables.SuperBatchPayment, batch.BatchPaymentId, result.BatchPayment);
        }
    }
}
