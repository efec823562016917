/*
 * Talks to the single-touch payroll gateway at the configured StpApiUrl. It reads a pay event's
 * status and the business details, and when processing it sends a pay run together with its
 * employees and the company ABN. Every path starts with the licence's DataFileGuid. Status reads
 * use the same payevents path form that the send writes to.
 */
namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Sends a declared pay run's pay event to the single-touch payroll gateway.
    /// </summary>
    public class SendPayEventContainerService : ContainerService<ISendPayEventContainer, ISendPayEventContainerResult>
    {
        /// <summary>
        /// The rule fires when no stored declaration has this PayRunId.
        /// </summary>
        public override IEnumerable<BusinessRule<ISendPayEventContainer>> Rules => new[]
        {
            new BusinessRule<ISendPayEventContainer>(ValidationCodes.Stp_PayRun_Not_Declared, Severity.Error, "The pay run has not been declared.",
                (container, context) => !context.Connection.Select<IDeclareStpPayRunContainer>(Tables.StpDeclaration).Any(d => d.PayRunId == container.PayRunId))
        };

        public IEmployeePaymentStatus GetStpPayRunStatus(IExecutionContext context, string authToken, int paymentEventId)
        {
            return Gateway(context, authToken).Get<IEmployeePaymentStatus>(PayEventPath(context, paymentEventId));
        }

        public IStpBusinessDetails GetStpBusinessDetails(IExecutionContext context, string authToken)
        {
            return Gateway(context, authToken).Get<IStpBusinessDetails>(context.Licence.DataFileGuid + "/business");
        }

        /// <summary>
        /// Takes the ABN from the first business record, or null when none is stored. The two
        /// validation services also call it.
        /// </summary>
        public static string Abn(IExecutionContext context)
        {
            return context.Connection.Select<IStpBusinessDetails>(Tables.Business).FirstOrDefault()?.Abn;
        }

        protected override void Process(ISendPayEventContainer container, IExecutionContext context, ISendPayEventContainerResult result)
        {
            var payRun = context.Connection.Get<IPayRun>(Tables.PayRun, container.PayRunId);
            // Each employee is looked up by the template's EmployeeId, and a missing employee
            // stays null in the sequence.
            var employees = payRun.EmployeePaymentTemplates.Select(t => context.Connection.Get<IEmployee>(Tables.Employee, t.EmployeeId));
            // The body is an anonymous object carrying the pay run, the ABN, the employees and a
            // Status of Sent. The value Put returns is not used.
            Gateway(context, container.AuthenticationToken).Put<object>(PayEventPath(context, container.PayRunId),
                new { PayRun = payRun, Abn = Abn(context), Employees = employees, Status = "Sent" });
        }

        private static OnlineServiceClient Gateway(IExecutionContext context, string authToken)
        {
            // A new client is built on each call, using the caller's token.
            return new OnlineServiceClient(context.Configuration.StpApiUrl, authToken);
        }

        private static string PayEventPath(IExecutionContext context, int payRunId)
        {
            return $"{context.Licence.DataFileGuid}/payevents/{payRunId}";
        }
    }
}
