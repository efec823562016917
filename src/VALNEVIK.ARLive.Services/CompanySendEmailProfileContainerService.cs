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
            return GetCompanySendEmailProfiles(context).CompanySendEmailProfiles.FirstOrDefault(p => p.IsDefault);
        }

        public ICompanySendEmailProfileQueryResult GetCompanySendEmailProfileByDefaultEmailSenderId(IExecutionContext context, int defaultEmailSenderId)
        {
            var result = GetCompanySendEmailProfiles(context);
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
            var saved = GetCompanySendEmailProfileByDefaultEmailSenderId(context, profile.DefaultEmailSenderId);
            foreach (var other in saved.CompanySendEmailProfiles.Where(p => p.IsDefault && profile.IsDefault && p != profile))
            {
                other.IsDefault = false;
                context.Connection.Update(Tables.CompanySendEmailProfile, other.Id, other);
            }

            context.Connection.Delete(Tables.CompanySendEmailProfile, saved.CompanySendEmailProfile?.Id ?? 0);
            profile.Id = context.Connection.Insert(Tables.CompanySendEmailProfile, profile);
        }
    }
}
