/*
 * Adds one financial year numbered one above the highest stored year. A rule first requires that
 * at least one year exists. The rollback service also uses Years, and it deletes the latest year.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Moves the company file to the financial year after its current one.
    /// </summary>
    public class StartNewFinancialYearContainerService : ContainerService<IStartNewFinancialYearContainer, IStartNewFinancialYearContainerResult>
    {
        public override IEnumerable<BusinessRule<IStartNewFinancialYearContainer>> Rules => new[]
        {
            new BusinessRule<IStartNewFinancialYearContainer>(ValidationCodes.Financial_Year_Doesnt_Exist, Severity.Error, "The company file has no financial year.",
                (container, context) => Years(context).Count == 0)
        };

        public static IList<IFinancialYear> Years(IExecutionContext context)
        {
            // Sorted in ascending order by Year, so Last is the current year and the one before it
            // is the previous year.
            return context.Connection.Select<IFinancialYear>(Tables.FinancialYear).OrderBy(y => y.Year).ToList();
        }

        protected override void Process(IStartNewFinancialYearContainer container, IExecutionContext context, IStartNewFinancialYearContainerResult result)
        {
            var year = ARLiveDynamicType<IFinancialYear>.NewInstance();
            // Stored years 5 and 6 give a new year of 6 + 1 = 7. The new year's id comes from the
            // insert.
            year.Year = Years(context).Last().Year + 1;
            year.Id = context.Connection.Insert(Tables.FinancialYear, year);
        }
    }
}
