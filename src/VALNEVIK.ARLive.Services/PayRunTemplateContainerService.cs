namespace VALNEVIK.ARLive.Services
{
    public class PayRunTemplateContainerService : ContainerService<IPayRunTemplateReferenceDataContainer, IPayRunTemplateContainerResult>
    {
        public IEmployeePaymentTemplate RecalculateHours(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            throw new NotImplementedException();
        }

        public IEmployeePaymentTemplate RecalculateAmount(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            throw new NotImplementedException();
        }

        public IEmployeePaymentTemplate CalculateHours(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateHourlyLine editedLine)
        {
            throw new NotImplementedException();
        }

        public IEmployeePaymentTemplate CalculateAmount(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            throw new NotImplementedException();
        }

        protected override void Process(IPayRunTemplateReferenceDataContainer container, IExecutionContext context, IPayRunTemplateContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
