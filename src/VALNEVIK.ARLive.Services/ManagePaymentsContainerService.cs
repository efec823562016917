/*
 * Lists the stored super batch payments, and in Process refreshes each one's status from the super
 * service and writes it back locally.
 */
namespace VALNEVIK.ARLive.Services
{
    public class ManagePaymentsContainerService : ContainerService<IManagePaymentsContainer, IManagePaymentsContainerResult>
    {
        public ManagePaymentsContainerResult LoadManagePayments(IExecutionContext context)
        {
            // This is read from the local table only, without asking the service.
            return new ManagePaymentsContainerResult { BatchPayments = context.Connection.Select<ISuperBatchPayment>(Tables.SuperBatchPayment) };
        }

        protected override void Process(IManagePaymentsContainer container, IExecutionContext context, IManagePaymentsContainerResult result)
        {
            result.RefreshedBatchPaymentStatus = new List<IBatchPaymentStatusProjection>();
            foreach (var held in context.Connection.Select<ISuperBatchPayment>(Tables.SuperBatchPayment))
            {
                // When the service returns nothing, the stored status is kept; every batch is
                // still updated and reported.
                held.Status = MSuperService.Client(context).Get<ISuperBatchPayment>($"batches/{held.BatchPaymentId}")?.Status ?? held.Status;
                context.Connection.Update(Tables.SuperBatchPayment, held.BatchPaymentId, held);
                result.RefreshedBatchPaymentStatus.Add(held);
            }
        }
    }
}
