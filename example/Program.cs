// Does the desktop application's part: opens a stand-in company file and calls the bridge's entry points.
using System;
using VALNEVIK.ARLive.Dynamic;
using VALNEVIK.ARLive.ServiceBridge;
using VALNEVIK.ARLive.ServiceBridge.Stubs;
using VALNEVIK.Huxley.API.ApplicationServices.Container;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Services.API.Core;

using var online = new OnlineServicesStandIn();
var connection = new InMemoryConnection();
var companyFile = StandInCompanyFile.Open(connection, online.BaseUrl);
var cardId = connection.Insert("Card", "Customer");

foreach (var amount in new[] { 110m, 250m })
{
    var container = ARLiveDynamicType<ISaleEventContainer>.NewInstance();
    container.SaleEvent = ARLiveDynamicType<ISaleEvent>.NewInstance();
    container.SaleEvent.CardId = cardId;
    container.SaleEvent.Amount = amount;
    var sale = ServiceBridge.InvokeSaleEventProcess(companyFile, container, false);
    Console.WriteLine($"Sale of {amount}: sale {sale.SavedSaleId}, card {sale.SavedCardId}, event {sale.SavedEventId}, uid {sale.SavedUid}");
}
