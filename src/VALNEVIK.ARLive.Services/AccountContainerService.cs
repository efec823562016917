/*
 * Saves an account through the container pipeline, with one rule checking the account's header
 * account.
 */
namespace VALNEVIK.ARLive.Services
{
    public class AccountContainerService : ContainerService<IAccountContainer, IAccountContainerResult>
    {
        public override IEnumerable<BusinessRule<IAccountContainer>> Rules => new[]
        {
            new BusinessRule<IAccountContainer>(ValidationCodes.Account_Doesnt_Exist, Severity.Error, "The account's header account does not exist.",
                (container, context) => container.Account.ParentAccountId > 0 && (container.Account.ParentAccountId == container.Account.AccountId
                    || context.Connection.Get<object>(Tables.Account, container.Account.ParentAccountId) == null))
        };

        protected override void Process(IAccountContainer container, IExecutionContext context, IAccountContainerResult result)
        {
            // Save's returned id is written back, so the caller sees the id the account was stored
            // under.
            container.Account.AccountId = context.Connection.Save(Tables.Account, container.Account.AccountId, container.Account);
        }
    }
}
