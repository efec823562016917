namespace VALNEVIK.ARLive.Services
{
    public class PayBillOnlineDataContainerService : ContainerService<IPayBillOnlineDataContainer, IPayBillOnlineDataContainerResult>
    {
        protected override void Process(IPayBillOnlineDataContainer container, IExecutionContext context, IPayBillOnlineDataContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
