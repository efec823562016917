/*
 * Validates and saves one profit split, and reads either every split or the one in force at the
 * caller's time. GetProfitSplit builds on GetAllProfitSplits, so both return the same list.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Saves and reads the company's profit splits; the current one is the latest started.
    /// </summary>
    public class ProfitSplitSaveContainerService : ContainerService<IProfitSplitContainer, IProfitSplitContainerResult>
    {
        /// <summary>
        /// A split with an Id of 0 or less counts as new and skips the existence check. A positive
        /// Id must match a stored split.
        /// </summary>
        public override IEnumerable<BusinessRule<IProfitSplitContainer>> Rules => new[]
        {
            new BusinessRule<IProfitSplitContainer>(ValidationCodes.Profit_Split_Required, Severity.Error, "There is no profit split to save.",
                (container, context) => container.ProfitSplit == null),
            new BusinessRule<IProfitSplitContainer>(ValidationCodes.Profit_Split_Doesnt_Exist, Severity.Error, "The profit split does not exist.",
                (container, context) => container.ProfitSplit?.Id > 0 && context.Connection.Get<IProfitSplit>(Tables.ProfitSplit, container.ProfitSplit.Id) == null)
        };

        public ProfitSplitContainerService.ProfitSplitContainerServiceResult GetAllProfitSplits(IExecutionContext context)
        {
            return new ProfitSplitContainerService.ProfitSplitContainerServiceResult { ProfitSplitList = context.Connection.Select<IProfitSplit>(Tables.ProfitSplit) };
        }

        public ProfitSplitContainerService.ProfitSplitContainerServiceResult GetProfitSplit(IExecutionContext context)
        {
            var result = GetAllProfitSplits(context);
            // Splits starting after the client time, or after the server time when ClientTime is
            // null, are skipped, and the latest remaining start wins. For example, starts on day
            // 10 and day 40 with a client time of day 25 pick the day-10 split. MaxBy gives null
            // when no split has started.
            result.ProfitSplit = result.ProfitSplitList.Where(s => s.StartDate <= (context.ClientTime ?? DateTime.Now)).MaxBy(s => s.StartDate);
            return result;
        }

        protected override void Process(IProfitSplitContainer container, IExecutionContext context, IProfitSplitContainerResult result)
        {
            var split = result.ProfitSplit = container.ProfitSplit;
            // The id returned by Save goes onto both the split and the result, so a new split
            // leaves with its stored id.
            result.ProfitSplitId = split.Id = context.Connection.Save(Tables.ProfitSplit, split.Id, split);
        }
    }
}
