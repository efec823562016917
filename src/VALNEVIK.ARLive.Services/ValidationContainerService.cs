namespace VALNEVIK.ARLive.Services
{
    public class ValidationContainerService : ContainerService<IValidationContainer, IValidationContainerResult>
    {
        public IEnumerable<IBusinessRuleDescriptor> GetValidationRules(IExecutionContext context, IValidationRulesContainer container)
        {
            throw new NotImplementedException();
        }

        protected override void Process(IValidationContainer container, IExecutionContext context, IValidationContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
