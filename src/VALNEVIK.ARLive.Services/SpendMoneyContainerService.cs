namespace VALNEVIK.ARLive.Services
{
    public class SpendMoneyContainerService : ContainerService<ISpendMoneyContainer, ISpendMoneyContainerResult>
    {
        protected override void Process(ISpendMoneyContainer container, IExecutionContext context, ISpendMoneyContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
