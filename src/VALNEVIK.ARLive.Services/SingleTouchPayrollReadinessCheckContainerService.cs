/*
 * Has one rule and an empty Process. The container passes only when the stored ABN matches the ABN
 * the gateway returns for the data file.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Checks that the gateway holds the business under the company file's ABN.
    /// </summary>
    public class SingleTouchPayrollReadinessCheckContainerService : ContainerService<ISingleTouchPayrollContainer, ISingleTouchPayrollReadinessCheckContainerResult>
    {
        /// <summary>
        /// When no ABN is stored, the rule fires without calling the gateway. Otherwise, a null
        /// gateway reply or a different ABN also makes it fire.
        /// </summary>
        public override IEnumerable<BusinessRule<ISingleTouchPayrollContainer>> Rules => new[]
        {
            new BusinessRule<ISingleTouchPayrollContainer>(ValidationCodes.Stp_Business_Not_Registered, Severity.Error, "The gateway holds no business with the company file's ABN.",
                (container, context) => SendPayEventContainerService.Abn(context) is not { } abn
                    || new SendPayEventContainerService().GetStpBusinessDetails(context, container.AuthenticationToken)?.Abn != abn)
        };

        protected override void Process(ISingleTouchPayrollContainer container, IExecutionContext context, ISingleTouchPayrollReadinessCheckContainerResult result)
        {
        }
    }
}
