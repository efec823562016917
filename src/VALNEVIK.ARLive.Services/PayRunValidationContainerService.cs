/*
 * Checks a pay run before it is executed, using one rule that needs at least one employee payment
 * template.
 */
namespace VALNEVIK.ARLive.Services
{
    public class PayRunValidationContainerService : ContainerService<IPayRunValidationContainer, IPayRunValidationContainerResult>
    {
        public override IEnumerable<BusinessRule<IPayRunValidationContainer>> Rules => PayRunRules<IPayRunValidationContainer>();

        /// <summary>
        /// Generic over any IExecutePayRunContainer, so the same rule applies to any container that
        /// carries a pay run. Any() != true catches a null pay run, a null template list and an
        /// empty one alike.
        /// </summary>
        internal static BusinessRule<T>[] PayRunRules<T>() where T : IExecutePayRunContainer => new[]
        {
            new BusinessRule<T>(ValidationCodes.PayRun_Employees_Required, Severity.Error, "A pay run needs at least one employee's pay.",
                (container, context) => container.PayRun?.EmployeePaymentTemplates?.Any() != true)
        };

        /// <summary>
        /// Returns the same rules as Rules. The context and container arguments are not read.
        /// </summary>
        public IEnumerable<IBusinessRuleDescriptor> GetValidationRules(IExecutionContext context, IPayRunValidationRulesContainer container)
        {
            return Rules;
        }

        protected override void Process(IPayRunValidationContainer container, IExecutionContext context, IPayRunValidationContainerResult result)
        {
        }
    }
}
