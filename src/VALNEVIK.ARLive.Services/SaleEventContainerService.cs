namespace VALNEVIK.ARLive.Services
{
    /// <summary>
    /// Saves the container's sale event in the company file.
    /// </summary>
    public class SaleEventContainerService : ContainerService<ISaleEventContainer, ISaleEventContainerResult>
    {
        public override IEnumerable<BusinessRule<ISaleEventContainer>> Rules => SpendMoneyContainerService.CardRules<ISaleEventContainer>(c => c.SaleEvent?.CardId);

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
