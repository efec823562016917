/*
 * Treats the first stored row of each form type as that type's default form. Reading and setting
 * both find that row through Find. Setting builds a fresh container and runs it through
 * ProcessContainer, so the rule requiring a form name applies.
 */
namespace VALNEVIK.ARLive.Services
{
    public class CompanyDefaultFormContainerService : ContainerService<ICompanyDefaultFormContainer, ICompanyDefaultFormContainerResult>
    {
        public override IEnumerable<BusinessRule<ICompanyDefaultFormContainer>> Rules => new[]
        {
            new BusinessRule<ICompanyDefaultFormContainer>(ValidationCodes.Default_Form_Name_Required, Severity.Error, "A default form needs its name.",
                (container, context) => string.IsNullOrEmpty(container.CompanyDefaultForm?.FormName))
        };

        public string GetCompanyDefaultFormByFormType(IExecutionContext context, CompanyDefaultFormType formType)
        {
            // Null when no form of that type is stored.
            return Find(context, formType)?.FormName;
        }

        public ICompanyDefaultFormContainerResult SetCompanyDefaultFormByFormType(IExecutionContext context, CompanyDefaultFormType formType, string formName)
        {
            var container = ARLiveDynamicType<ICompanyDefaultFormContainer>.NewInstance();
            container.CompanyDefaultForm = ARLiveDynamicType<ICompanyDefaultForm>.NewInstance();
            container.CompanyDefaultForm.FormType = formType;
            container.CompanyDefaultForm.FormName = formName;
            // Warnings are not ignored here, and an empty formName meets the name rule.
            return ProcessContainer(container, context, false);
        }

        protected override void Process(ICompanyDefaultFormContainer container, IExecutionContext context, ICompanyDefaultFormContainerResult result)
        {
            var form = container.CompanyDefaultForm;
            // The stored row's id for this form type is passed, so the save replaces it; with
            // none, 0 is passed. The container's own Id is not used, and Save's returned id is
            // written back.
            form.Id = context.Connection.Save(Tables.CompanyDefaultForm, Find(context, form.FormType)?.Id ?? 0, form);
        }

        private static ICompanyDefaultForm Find(IExecutionContext context, CompanyDefaultFormType formType)
        {
            return context.Connection.Select<ICompanyDefaultForm>(Tables.CompanyDefaultForm).FirstOrDefault(f => f.FormType == formType);
        }
    }
}
