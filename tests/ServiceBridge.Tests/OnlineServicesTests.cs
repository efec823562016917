/*
 * Checks the calls the bridge answers from the online services, with data seeded under this file's
 * data file guid. It covers sending notifications and reading the sent-email log by recipient,
 * feature settings, online invoice and pay-bill-online data for a sale, merchant configuration,
 * and refusing a notification with no recipient.
 */
using VALNEVIK.Huxley.API.ApplicationServices.Notification;
using VALNEVIK.Huxley.API.ApplicationServices.OnlinePayments;

public class OnlineServicesTests
{
    private readonly ISAPICompanyFile file = NewFile();

    private string Url(string service, object path = null)
    {
        return $"{Online.BaseUrl}/{service}/{file.Licence.DataFileGuid}/{path}";
    }

    [Fact]
    public void NotificationsAndSentEmailLog()
    {
        // Recipients a, b, a are sent subjects Hi 0, Hi 1, Hi 2 by index, so the log for a should
        // give Hi 0 and Hi 2 in sending order.
        var sent = new[] { "a", "b", "a" }.Select((recipient, i) => InvokeSendNotification(file, New<INotificationContainer>(n => (n.Recipient, n.Subject) = (recipient, "Hi " + i)), false)).ToList();

        Assert.All(sent, s => Assert.True(s.WasSent));
        Assert.Equal(new[] { "Hi 0", "Hi 2" }, InvokeGetSentEmailLog(file, New<ISentEmailLogContainer>(c => c.Recipient = "a")).Select(e => e.Subject));
    }

    [Fact]
    public void FeatureSettings()
    {
        Seed(Url("FeatureToggle"), new { Payroll = true, Plan = "Plus", Seats = 3 });

        // The seeded number 3 is expected back as the decimal 3m, and the test expects another new
        // file to get no settings at all.
        Assert.Equal(new object[] { true, "Plus", 3m }, InvokeGetFeatureSettings(file, null).Values);
        Assert.Empty(InvokeGetFeatureSettings(NewFile(), null));
    }

    [Fact]
    public void OnlineInvoiceAndPayBillOnline()
    {
        var sale = Guid.NewGuid();
        Seed(Url("OnlineInvoice", sale), new { PrivateUrl = "i", Label = "L", MessageTitle = "T", MessageContent = "C", Url = "u" });
        var data = InvokeGetPayBillOnlineData(file, New<IPayBillOnlineDataContainer>(c => c.SaleUid = sale));

        Assert.Equal(("L", "T", "C", "u"), (data.Label, data.MessageTitle, data.MessageContent, data.Url));
        Assert.Equal("i", InvokeGetOnlineInvoice(file, New<IOnlineInvoiceContainer>(c => c.SaleUid = sale)));
    }

    [Fact]
    public void MerchantConfiguration()
    {
        Seed(Url("MerchantConfig", "OnlinePayment"), new { MerchantId = "M" });
        Seed(Url("MerchantConfig", "InvoiceControl"), new { ShowPayNowButton = true });

        Assert.Equal("M", InvokeGetOnlinePaymentSettings(file).MerchantId);
        Assert.True(InvokeGetInvoiceControls(file).ShowPayNowButton);
    }

    [Fact]
    public void ANotificationWithoutARecipient_IsNotSent()
    {
        // Even with the flag true, a missing recipient stops the send, and nothing reaches the
        // log.
        var result = InvokeSendNotification(file, New<INotificationContainer>(n => n.Subject = "Hi"), true);

        Assert.Equal(new[] { Notification_Recipient_Required }, Codes(result.ValidationResults));
        Assert.False(result.WasSent);
        Assert.Empty(InvokeGetSentEmailLog(file, New<ISentEmailLogContainer>()));
    }
}
