/*
 * Sends the employees of a pay-super event to the super service, once for each distinct employee,
 * after checking that they all exist.
 */
namespace VALNEVIK.ARLive.Services
{
    public class RegisterEmployeesWithLiveSuperService : ContainerService<IRegisterEmployeesWithLiveSuperContainer, IRegisterEmployeesWithLiveSuperContainerResult>
    {
        /// <summary>
        /// The rule fires when the event or its summaries are null, or when any summary's employee
        /// is not stored. An empty summary list passes, and Process then sends nothing.
        /// </summary>
        public override IEnumerable<BusinessRule<IRegisterEmployeesWithLiveSuperContainer>> Rules => new[]
        {
            new BusinessRule<IRegisterEmployeesWithLiveSuperContainer>(ValidationCodes.Employee_Doesnt_Exist, Severity.Error, "The event's employees must exist.",
                (container, context) => container.PaySuperannuationEvent?.Summaries?.Any(s => context.Connection.Get<IEmployee>(Tables.Employee, s.EmployeeId) == null) != false)
        };

        protected override void Process(IRegisterEmployeesWithLiveSuperContainer container, IExecutionContext context, IRegisterEmployeesWithLiveSuperContainerResult result)
        {
            var service = MSuperService.Client(context, container.AuthenticationToken);
            // Distinct means an employee with several summaries is sent once. Each record is read
            // again from the company file and put at employees/{id}.
            foreach (var employeeId in container.PaySuperannuationEvent.Summaries.Select(s => s.EmployeeId).Distinct())
            {
                service.Put<IEmployee>($"employees/{employeeId}", context.Connection.Get<IEmployee>(Tables.Employee, employeeId));
            }
        }
    }
}
