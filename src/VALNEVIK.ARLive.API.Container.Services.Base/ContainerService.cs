namespace VALNEVIK.ARLive.API.Container.Services.Base
{
    public interface IContainerResult
    {
        IEnumerable<IValidationResult> ValidationResults { get; set; }
    }

    /// <summary>
    /// A business rule: broken when its test holds for the container.
    /// </summary>
    public record BusinessRule<TContainer>(ValidationCodes Code, Severity Severity, string Message,
        Func<TContainer, IExecutionContext, bool> IsBroken) : IBusinessRuleDescriptor
    {
        public IValidationResult ToResult()
        {
            return BusinessRule.NewResult(Code, Severity, Message);
        }
    }

    public static class BusinessRule
    {
        public static IValidationResult NewResult(ValidationCodes code, Severity severity, params object[] parameters)
        {
            var result = ARLiveDynamicType<IValidationResult>.NewInstance();
            result.Code = code;
            result.Severity = severity;
            result.Parameters = parameters;
            return result;
        }
    }

    /// <summary>
    /// Checks a container against the service's business rules, and processes it when they allow.
    /// </summary>
    public abstract class ContainerService<TContainer, TResult> where TResult : IContainerResult
    {
        public virtual IEnumerable<BusinessRule<TContainer>> Rules => Enumerable.Empty<BusinessRule<TContainer>>();

        public TResult ValidateContainer(TContainer container, IExecutionContext context)
        {
            var result = NewResult(container);
            result.ValidationResults = Rules.Where(r => r.IsBroken(container, context)).Select(r => r.ToResult()).ToList();
            return result;
        }

        /// <summary>
        /// Processes only when no rule gives an error, and no rule gives a warning unless warnings are ignored.
        /// </summary>
        public TResult ProcessContainer(TContainer container, IExecutionContext context, bool ignoreWarnings)
        {
            var result = ValidateContainer(container, context);
            if (!result.ValidationResults.Any(r => r.Severity == Severity.Error || !ignoreWarnings))
            {
                Process(container, context, result);
            }

            return result;
        }

        protected virtual TResult NewResult(TContainer container)
        {
            return ARLiveDynamicType<TResult>.NewInstance();
        }

        protected abstract void Process(TContainer container, IExecutionContext context, TResult result);
    }
}
