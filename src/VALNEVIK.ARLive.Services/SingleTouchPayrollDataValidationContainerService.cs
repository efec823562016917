namespace VALNEVIK.ARLive.Services
{
    public class SingleTouchPayrollDataValidationContainerService : ContainerService<IExecutePayRunContainer, ISingleTouchPayrollDataValidationContainerResult>
    {
        protected override void Process(IExecutePayRunContainer container, IExecutionContext context, ISingleTouchPayrollDataValidationContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
