/*
 * Gathers the rules of every other concrete container service in this assembly. It applies each
 * rule to a wrapped container only when the container's type fits, and lists rules by container
 * name.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Checks any container against the rules of the container services of its type; saves nothing.
    /// </summary>
    public class ValidationContainerService : ContainerService<IValidationContainer, IValidationContainerResult>
    {
        /// <summary>
        /// Each wrapped rule keeps its code, severity and message. Its IsBroken delegate is called
        /// late-bound with the inner container and only after the type test passes, so a rule never
        /// sees a container of another type.
        /// </summary>
        public override IEnumerable<BusinessRule<IValidationContainer>> Rules => ServiceRules().Select(s => new BusinessRule<IValidationContainer>(s.Rule.Code, s.Rule.Severity, s.Rule.Message,
            (container, context) => s.Container.IsInstanceOfType(container.Container) && (bool)((dynamic)s.Rule).IsBroken.DynamicInvoke(container.Container, context)));

        public IEnumerable<IBusinessRuleDescriptor> GetValidationRules(IExecutionContext context, IValidationRulesContainer container)
        {
            // Matching uses the short type name, for example "ISaleEventContainer", not the
            // namespace.
            return ServiceRules().Where(s => s.Container.Name == container.ContainerName).Select(s => s.Rule).ToList();
        }

        protected override void Process(IValidationContainer container, IExecutionContext context, IValidationContainerResult result)
        {
        }

        private IEnumerable<(Type Container, IBusinessRuleDescriptor Rule)> ServiceRules()
        {
            // Only direct subclasses of ContainerService<,> with a parameterless constructor
            // qualify. Each one is created on every call to read its Rules, and every rule is
            // paired with the service's first generic argument.
            return GetType().Assembly.GetTypes()
                .Where(t => t != GetType() && !t.IsAbstract && t.BaseType?.IsGenericType == true && t.BaseType.GetGenericTypeDefinition() == typeof(ContainerService<,>)
                    && t.GetConstructor(Type.EmptyTypes) != null)
                .SelectMany(t => ((IEnumerable<IBusinessRuleDescriptor>)t.GetProperty("Rules").GetValue(Activator.CreateInstance(t)))
                    .Select(r => (t.BaseType.GetGenericArguments()[0], r))).Distinct();
        }
    }
}
