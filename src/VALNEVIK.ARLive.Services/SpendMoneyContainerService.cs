/*
 * Saves a spend-money cash payment and its business event. It also holds CardRules, the card
 * checks that the purchase, receive-money and sale services use as well.
 */
namespace VALNEVIK.ARLive.Services
{
    public class SpendMoneyContainerService : ContainerService<ISpendMoneyContainer, ISpendMoneyContainerResult>
    {
        public override IEnumerable<BusinessRule<ISpendMoneyContainer>> Rules => CardRules<ISpendMoneyContainer>(c => c.CashPaymentEvent?.CardId);

        protected override void Process(ISpendMoneyContainer container, IExecutionContext context, ISpendMoneyContainerResult result)
        {
            var payment = container.CashPaymentEvent;
            // A CashPaymentId of 0 marks a new payment, which gets a fresh Uid and LifecycleUid.
            // An existing payment keeps both.
            payment.Uid = payment.CashPaymentId == 0 ? Guid.NewGuid() : payment.Uid;
            payment.LifecycleUid = payment.CashPaymentId == 0 ? Guid.NewGuid() : payment.LifecycleUid;
            // The payment row is saved first, then the event row from the same object. Each
            // returned id is written back before the result reads it.
            payment.CashPaymentId = context.Connection.Save(Tables.CashPayment, payment.CashPaymentId, payment);
            payment.EventId = context.Connection.Save(Tables.BusinessEvent, payment.EventId, payment);
            result.UpdatedCashPaymentId = payment.CashPaymentId;
            result.UpdatedCashPaymentUid = payment.Uid;
            result.LastCreatedEventId = payment.EventId;
            result.LifecycleUID = payment.LifecycleUid;
        }

        /// <summary>
        /// The rules of an event on a customer or supplier card: the card is given and is in the company file.
        /// </summary>
        internal static BusinessRule<T>[] CardRules<T>(Func<T, int?> cardId)
        {
            // The selector returns the card id or null. Both null and 0 fail Card_Required, and
            // only a positive id is looked up. For example, an id of 12 with no stored card fails
            // only Card_Doesnt_Exist.
            return new[]
            {
                new BusinessRule<T>(ValidationCodes.Card_Required, Severity.Error, "The event needs its card.",
                    (container, context) => (cardId(container) ?? 0) == 0),
                new BusinessRule<T>(ValidationCodes.Card_Doesnt_Exist, Severity.Error, "The event's card does not exist.",
                    (container, context) => cardId(container) > 0 && context.Connection.Get<object>(Tables.Card, cardId(container).Value) == null)
            };
        }
    }
}
