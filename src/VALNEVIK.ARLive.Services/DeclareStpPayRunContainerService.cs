/*
 * Checks that the pay run exists and then inserts the container itself as the declaration row,
 * stamped with the current user's name.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Records the current user's declaration of a pay run.
    /// </summary>
    public class DeclareStpPayRunContainerService : ContainerService<IDeclareStpPayRunContainer, IDeclareStpPayRunContainerResult>
    {
        public override IEnumerable<BusinessRule<IDeclareStpPayRunContainer>> Rules => new[]
        {
            new BusinessRule<IDeclareStpPayRunContainer>(ValidationCodes.Stp_PayRun_Doesnt_Exist, Severity.Error, "The pay run does not exist.",
                (container, context) => context.Connection.Get<IPayRun>(Tables.PayRun, container.PayRunId) == null)
        };

        protected override void Process(IDeclareStpPayRunContainer container, IExecutionContext context, IDeclareStpPayRunContainerResult result)
        {
            // This overwrites any DeclaredBy the caller set, so the row names whoever runs the
            // call.
            container.DeclaredBy = context.CurrentUserName;
            context.Connection.Insert(Tables.StpDeclaration, container);
        }
    }
}
