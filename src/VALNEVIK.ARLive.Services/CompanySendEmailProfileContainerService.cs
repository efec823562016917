namespace VALNEVIK.ARLive.Services
{
    public class CompanySendEmailProfileContainerService : ContainerService<ICompanySendEmailProfileContainer, ICompanySendEmailProfileContainerResult>
    {
        public ICompanySendEmailProfile GetCompanyDefaultSendEmailProfile(IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        public ICompanySendEmailProfileQueryResult GetCompanySendEmailProfileByDefaultEmailSenderId(IExecutionContext context, int defaultEmailSenderId)
        {
            throw new NotImplementedException();
        }

        public ICompanySendEmailProfileQueryResult GetCompanySendEmailProfiles(IExecutionContext context)
        {
            throw new NotImplementedException();
        }

        protected override void Process(ICompanySendEmailProfileContainer container, IExecutionContext context, ICompanySendEmailProfileContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
