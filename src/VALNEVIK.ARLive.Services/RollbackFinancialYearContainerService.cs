/*
 * Undoes the start of a financial year by deleting the latest one. The rule needs at least two
 * years so that one remains. Years come from StartNewFinancialYearContainerService.Years, sorted
 * by Year in ascending order.
 */
namespace VALNEVIK.ARLive.Services
{
    public class RollbackFinancialYearContainerService : ContainerService<IRollbackFinancialYearContainer, IRollbackFinancialYearContainerResult>
    {
        public override IEnumerable<BusinessRule<IRollbackFinancialYearContainer>> Rules => new[]
        {
            new BusinessRule<IRollbackFinancialYearContainer>(ValidationCodes.Previous_Financial_Year_Doesnt_Exist, Severity.Error, "There is no previous financial year.",
                (container, context) => StartNewFinancialYearContainerService.Years(context).Count < 2)
        };

        public IRollbackFinancialYearContainerResult LoadContainer(IExecutionContext context)
        {
            // The result comes from validating a new empty container, and the year numbers are
            // then set on it.
            var result = ValidateContainer(ARLiveDynamicType<IRollbackFinancialYearContainer>.NewInstance(), context);
            var years = StartNewFinancialYearContainerService.Years(context);
            // Zero stands for a missing year. With years 7 and 8, CurrentYear is 8 and
            // PreviousYear is 7. With only year 8, PreviousYear is 0.
            result.CurrentYear = years.LastOrDefault()?.Year ?? 0;
            result.PreviousYear = years.SkipLast(1).LastOrDefault()?.Year ?? 0;
            return result;
        }

        protected override void Process(IRollbackFinancialYearContainer container, IExecutionContext context, IRollbackFinancialYearContainerResult result)
        {
            // Because the list is sorted in ascending order, Last is the year with the highest
            // Year.
            context.Connection.Delete(Tables.FinancialYear, StartNewFinancialYearContainerService.Years(context).Last().Id);
        }
    }
}
