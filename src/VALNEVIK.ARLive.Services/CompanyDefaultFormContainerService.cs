namespace VALNEVIK.ARLive.Services
{
    public class CompanyDefaultFormContainerService : ContainerService<ICompanyDefaultFormContainer, ICompanyDefaultFormContainerResult>
    {
        public string GetCompanyDefaultFormByFormType(IExecutionContext context, CompanyDefaultFormType formType)
        {
            throw new NotImplementedException();
        }

        public ICompanyDefaultFormContainerResult SetCompanyDefaultFormByFormType(IExecutionContext context, CompanyDefaultFormType formType, string formName)
        {
            throw new NotImplementedException();
        }

        protected override void Process(ICompanyDefaultFormContainer container, IExecutionContext context, ICompanyDefaultFormContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
