namespace VALNEVIK.ARLive.Services
{
    public class SingleTouchPayrollReadinessCheckContainerService : ContainerService<ISingleTouchPayrollContainer, ISingleTouchPayrollReadinessCheckContainerResult>
    {
        protected override void Process(ISingleTouchPayrollContainer container, IExecutionContext context, ISingleTouchPayrollReadinessCheckContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
