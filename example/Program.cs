// Does the desktop application's part: opens a stand-in company file and calls the bridge's entry points.
using System;
using System.Net.Http;
using VALNEVIK.ARLive.Dynamic;
using VALNEVIK.ARLive.ServiceBridge;
using VALNEVIK.ARLive.ServiceBridge.Stubs;
using VALNEVIK.Huxley.API.ApplicationServices.Container;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Services.API.Core;

// Disposed at the end of the program, after every call below has run.
using var online = new OnlineServicesStandIn();
var connection = new InMemoryConnection();
var companyFile = StandInCompanyFile.Open(connection, online.BaseUrl);
var cardId = connection.Insert("Card", "Customer");

// Each amount goes through the bridge as a separate sale.
foreach (var amount in new[] { 110m, 250m })
{
    // Unset reference properties read as null, so SaleEvent is created before its fields are set.
    var container = ARLiveDynamicType<ISaleEventContainer>.NewInstance();
    container.SaleEvent = ARLiveDynamicType<ISaleEvent>.NewInstance();
    container.SaleEvent.CardId = cardId;
    container.SaleEvent.Amount = amount;
    var sale = ServiceBridge.InvokeSaleEventProcess(companyFile, container, false);
    Console.WriteLine($"Sale of {amount}: sale {sale.SavedSaleId}, card {sale.SavedCardId}, event {sale.SavedEventId}, uid {sale.SavedUid}");
}

var upload = ServiceBridge.InvokeBeginInTrayUploadToS3(companyFile);
using (var http = new HttpClient())
{
    // The bytes go straight to the upload URL. A failed PUT throws here, so the upload is never
    // ended.
    http.PutAsync(upload.UploadUrl, new StringContent("Supplier bill 42: 330.00")).Result.EnsureSuccessStatusCode();
}

// The key from the begin call ties the uploaded bytes to the new document.
var document = ServiceBridge.InvokeEndInTrayUploadToS3(companyFile, "bill-42.txt", upload.Key);
Console.WriteLine($"Uploaded {document.FileName} as document {document.DocumentId}");
foreach (var inTray in ServiceBridge.InvokeGetInTrayDocuments(companyFile).Documents)
{
    // Each document in the tray costs one more bridge call for its URL.
    Console.WriteLine($"In tray: {inTray.FileName}, download at {ServiceBridge.InvokeGetIntrayDocumentUrl(companyFile, inTray.DocumentId)}");
}
