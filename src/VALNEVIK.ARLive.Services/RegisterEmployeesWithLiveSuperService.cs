namespace VALNEVIK.ARLive.Services
{
    public class RegisterEmployeesWithLiveSuperService : ContainerService<IRegisterEmployeesWithLiveSuperContainer, IRegisterEmployeesWithLiveSuperContainerResult>
    {
        protected override void Process(IRegisterEmployeesWithLiveSuperContainer container, IExecutionContext context, IRegisterEmployeesWithLiveSuperContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
