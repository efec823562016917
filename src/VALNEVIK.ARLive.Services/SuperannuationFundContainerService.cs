/*
 * Adds a super fund to the company file after checking that its name is not null, empty or
 * whitespace.
 */
namespace VALNEVIK.ARLive.Services
{
    public class SuperannuationFundContainerService : ContainerService<ISuperannuationFundContainer, ISuperannuationFundContainerResult>
    {
        public override IEnumerable<BusinessRule<ISuperannuationFundContainer>> Rules => new[]
        {
            new BusinessRule<ISuperannuationFundContainer>(ValidationCodes.SuperFund_Name_Required, Severity.Error, "A super fund needs its name.",
                (container, context) => string.IsNullOrWhiteSpace(container.SuperannuationFund?.Name))
        };

        protected override void Process(ISuperannuationFundContainer container, IExecutionContext context, ISuperannuationFundContainerResult result)
        {
            // Each call inserts a new row, and nothing looks for an existing fund with the same
            // name.
            context.Connection.Insert(Tables.SuperFund, container.SuperannuationFund);
        }
    }
}
