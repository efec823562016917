using VALNEVIK.ARLive.BusinessLayer.Implementation.Services;
using VALNEVIK.Huxley.API.ApplicationServices.Notification;
using VALNEVIK.Huxley.API.ApplicationServices.OnlinePayments;

public class Issue6Tests
{
    private static void Seed(ISAPICompanyFile file, string path, object body) =>
        new OnlineServiceClient(StandIns.Online.BaseUrl).Put<object>(string.Format(path, file.Licence.DataFileGuid), body);

    [Fact]
    public void SentNotification_IsInItsRecipientsEmailLog()
    {
        var file = StandIns.NewFile();
        INotificationContainer To(string recipient) => StandIns.New<INotificationContainer>(n => { n.Recipient = recipient; n.Subject = "Hi"; });

        Assert.True(Bridge.InvokeSendNotification(file, To("a"), false).WasSent);
        Assert.False(Bridge.InvokeSendNotification(file, To(null), true).WasSent);
        Bridge.InvokeSendNotification(file, To("b"), false);
        Assert.Equal("Hi", Assert.Single(Bridge.InvokeGetSentEmailLog(file, StandIns.New<ISentEmailLogContainer>(c => c.Recipient = "a"))).Subject);
    }

    [Fact]
    public void FeatureSettings_AreTheFilesOwn()
    {
        var file = StandIns.NewFile();
        Seed(file, "FeatureToggle/{0}", new { Payroll = true, Plan = "Plus" });

        Assert.Equal(new object[] { true, "Plus" }, Bridge.InvokeGetFeatureSettings(file, null).Values);
        Assert.Empty(Bridge.InvokeGetFeatureSettings(StandIns.NewFile(), null));
    }

    [Fact]
    public void OnlineInvoiceAndPayBillData_AreTheSales()
    {
        var file = StandIns.NewFile();
        var sale = Guid.NewGuid();
        Seed(file, "OnlineInvoice/{0}/" + sale, new { PrivateUrl = "i", Label = "L", Url = "u" });
        var data = Bridge.InvokeGetPayBillOnlineData(file, StandIns.New<IPayBillOnlineDataContainer>(c => c.SaleUid = sale));

        Assert.Equal(("L", "u"), (data.Label, data.Url));
        Assert.Equal("i", Bridge.InvokeGetOnlineInvoice(file, StandIns.New<IOnlineInvoiceContainer>(c => c.SaleUid = sale)));
    }

    [Fact]
    public void MerchantConfig_IsWhatServiceNameSelects()
    {
        var file = StandIns.NewFile();
        Seed(file, "MerchantConfig/{0}/OnlinePayment", new { MerchantId = "M" });
        Seed(file, "MerchantConfig/{0}/InvoiceControl", new { ShowPayNowButton = true });

        Assert.Equal("M", Bridge.InvokeGetOnlinePaymentSettings(file).MerchantId);
        Assert.True(Bridge.InvokeGetInvoiceControls(file).ShowPayNowButton);
    }
}
