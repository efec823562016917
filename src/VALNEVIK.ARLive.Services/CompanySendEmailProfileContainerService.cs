/*
 * Reads and saves the company's send-email profiles. Every read goes through
 * GetCompanySendEmailProfiles, which loads the whole table. Process adjusts the other profiles
 * before it saves the given one.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Keeps one send-email profile for each email sender; a newly saved default replaces the old one.
    /// </summary>
    public class CompanySendEmailProfileContainerService : ContainerService<ICompanySendEmailProfileContainer, ICompanySendEmailProfileContainerResult>
    {
        public override IEnumerable<BusinessRule<ICompanySendEmailProfileContainer>> Rules => new[]
        {
            new BusinessRule<ICompanySendEmailProfileContainer>(ValidationCodes.Email_Sender_Required, Severity.Error, "A send-email profile needs its email sender.",
                (container, context) => (container.CompanySendEmailProfile?.DefaultEmailSenderId ?? 0) == 0)
        };

        public ICompanySendEmailProfile GetCompanyDefaultSendEmailProfile(IExecutionContext context)
        {
            // Null when no profile is marked default; if several are, the first one returned wins.
            return GetCompanySendEmailProfiles(context).CompanySendEmailProfiles.FirstOrDefault(p => p.IsDefault);
        }

        public ICompanySendEmailProfileQueryResult GetCompanySendEmailProfileByDefaultEmailSenderId(IExecutionContext context, int defaultEmailSenderId)
        {
            var result = GetCompanySendEmailProfiles(context);
            // The full list stays in the result beside the match, which is null when no profile
            // uses that sender.
            result.CompanySendEmailProfile = result.CompanySendEmailProfiles.FirstOrDefault(p => p.DefaultEmailSenderId == defaultEmailSenderId);
            return result;
        }

        public ICompanySendEmailProfileQueryResult GetCompanySendEmailProfiles(IExecutionContext context)
        {
            var result = ARLiveDynamicType<ICompanySendEmailProfileQueryResult>.NewInstance();
            result.CompanySendEmailProfiles = context.Connection.Select<ICompanySendEmailProfile>(Tables.CompanySendEmailProfile);
            return result;
        }

        protected override void Process(ICompanySendEmailProfileContainer container, IExecutionContext context, ICompanySendEmailProfileContainerResult result)
        {
            var profile = container.CompanySendEmailProfile;
            // Skipping the profile's own id keeps an update from deleting or changing its own row.
            foreach (var other in GetCompanySendEmailProfiles(context).CompanySendEmailProfiles.Where(p => p.Id != profile.Id))
            {
                // If profile B has the same sender as the saved profile A, B is deleted. A deleted
                // row is not also cleared as default.
                if (other.DefaultEmailSenderId == profile.DefaultEmailSenderId)
                {
                    context.Connection.Delete(Tables.CompanySendEmailProfile, other.Id);
                }
                else if (other.IsDefault && profile.IsDefault)
                {
                    // Other defaults are cleared only when the saved profile is itself the
                    // default.
                    other.IsDefault = false;
                    context.Connection.Update(Tables.CompanySendEmailProfile, other.Id, other);
                }
            }

            // Saved only after the other rows are settled, and its stored id is written back.
            profile.Id = context.Connection.Save(Tables.CompanySendEmailProfile, profile.Id, profile);
        }
    }
}
