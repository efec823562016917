namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Saves the container's sale event in the company file.
    /// </summary>
    public class SaleEventContainerService : ContainerService<ISaleEventContainer, ISaleEventContainerResult>
    {
        public override IEnumerable<BusinessRule<ISaleEventContainer>> Rules => new[]
        {
            new BusinessRule<ISaleEventContainer>(ValidationCodes.Sale_Card_Required, Severity.Error, "A sale needs its customer card.",
                (container, context) => container.SaleEvent == null || container.SaleEvent.CardId == 0),
            new BusinessRule<ISaleEventContainer>(ValidationCodes.Card_Doesnt_Exist, Severity.Error, "The sale's customer card does not exist.",
                (container, context) => container.SaleEvent?.CardId > 0 && context.Connection.Get<object>(Tables.Card, container.SaleEvent.CardId) == null)
        };

        protected override void Process(ISaleEventContainer container, IExecutionContext context, ISaleEventContainerResult result)
        {
            var sale = container.SaleEvent;
            sale.Uid = Guid.NewGuid();
            sale.SaleId = context.Connection.Insert(Tables.Sale, sale);
            sale.EventId = context.Connection.Insert(Tables.BusinessEvent, sale);
            result.SavedSaleId = sale.SaleId;
            result.SavedCardId = sale.CardId;
            result.SavedEventId = sale.EventId;
            result.SavedUid = sale.Uid;
        }
    }
}
