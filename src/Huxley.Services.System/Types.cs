/*
 * Nests the return type for starting a new financial year, which carries only validation results.
 */
namespace Huxley.Services.System
{
    public class StartNewFinancialYearService
    {
        public class StartNewFinancialYearContainerReturn
        {
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
    }
}
