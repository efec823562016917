/*
 * Checks the sale's card with the shared card rules, then stores the sale row and its business
 * event row. Their ids, the card and the Uid are copied into the result.
 */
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
            // Only a new sale, with SaleId 0, gets a fresh Uid.
            sale.Uid = sale.SaleId == 0 ? Guid.NewGuid() : sale.Uid;
            // The sale is saved before its event, and each returned id is written back, so the
            // result reports stored ids.
            sale.SaleId = context.Connection.Save(Tables.Sale, sale.SaleId, sale);
            sale.EventId = context.Connection.Save(Tables.BusinessEvent, sale.EventId, sale);
            result.SavedSaleId = sale.SaleId;
            result.SavedCardId = sale.CardId;
            result.SavedEventId = sale.EventId;
            result.SavedUid = sale.Uid;
        }
    }
}
