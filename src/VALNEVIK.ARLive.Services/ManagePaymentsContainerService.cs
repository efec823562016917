namespace VALNEVIK.ARLive.Services
{
    public class ManagePaymentsContainerService : ContainerService<IManagePaymentsContainer, IManagePaymentsContainerResult>
    {
        public ManagePaymentsContainerResult LoadManagePayments(IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        protected override void Process(IManagePaymentsContainer container, IExecutionContext context, IManagePaymentsContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
