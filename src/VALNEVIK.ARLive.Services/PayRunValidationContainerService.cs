namespace VALNEVIK.ARLive.Services
{
    public class PayRunValidationContainerService : ContainerService<IPayRunValidationContainer, IPayRunValidationContainerResult>
    {
        public IEnumerable<IBusinessRuleDescriptor> GetValidationRules(IExecutionContext context, IPayRunValidationRulesContainer container)
        {
            throw new NotImplementedException();
        }

        protected override void Process(IPayRunValidationContainer container, IExecutionContext context, IPayRunValidationContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
