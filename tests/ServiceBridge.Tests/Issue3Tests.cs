using VALNEVIK.Huxley.API.DTO;
using static StandIns;

public class Issue3Tests
{
    private readonly ISAPICompanyFile file = NewFile();

    [Fact]
    public void CashPaymentsAndReceipts_AreRecorded()
    {
        var payment = New<ICashPaymentEvent>(p => p.CardId = file.Db().Insert("Card", new object()));
        var paid = Bridge.InvokeSpendMoneyService(file, payment, false);
        var receipt = New<ICashReceiptEvent>(r => r.CardId = payment.CardId);
        var received = Bridge.InvokeReceiveMoneyService(file, receipt, false);

        Assert.Equal((payment.EventId, payment.LifecycleUid), (paid.LastCreatedEventId, paid.LifecycleUID));
        Assert.Equal(new[] { 1, 0 }, new[] { payment.CardId, 99 }.Select(id => Bridge.InvokeGetPaymentEvents(file, New<IGetPaymentEventsFilter>(f => f.CardId = id)).PaymentEvents.Count));
        Assert.Same(receipt, file.Db().Get<object>("CashReceipt", received.UpdatedCashReceiptId));
    }

    [Fact]
    public void PurchaseBills_AreSaved_RepeatsPastAWarning()
    {
        var cardId = file.Db().Insert("Card", new object());
        IPurchaseBillContainer Bill() => New<IPurchaseBillContainer>(c => c.PurchaseEvent = New<IPurchaseEvent>(p => { p.CardId = cardId; p.SupplierInvoiceNumber = "S1"; }));
        var result = Bridge.InvokePurchaseEventProcess(file, Bill(), false);

        Assert.Equal(result.SavedEventId, Assert.Single(Bridge.InvokeGetPurchaseEvents(file, New<IGetPurchaseEventsFilter>()).PurchaseEvents).EventId);
        Assert.Single(Bridge.InvokePurchaseEventProcess(file, Bill(), false).ValidationResults);
        Assert.Single(Bridge.InvokePurchaseEventProcess(file, Bill(), true).ValidationResults);
        Assert.Equal(2, file.Db().Select<object>("Purchase").Count);
    }

    [Fact]
    public void Journals_AreRecordedIfBalanced_AndDeleted()
    {
        var journals = Journals(-10m, -10m);
        Assert.Single(Bridge.InvokeGeneralAccountingProcess(file, Journals(-9m), true).ValidationResults);
        Assert.Equal(journals.RecordJournals.Select(j => j.RecordJournalId), Bridge.InvokeGeneralAccountingProcess(file, journals, false).UpdatedRecordJournalIds);
        var eventIds = journals.RecordJournals.Select(j => j.EventId).ToArray();

        Assert.Empty(Bridge.InvokeDeleteGeneralAccountingProcess(file, eventIds[0], false).ValidationResults);
        Assert.Single(Bridge.InvokeBulkDeleteGeneralAccountingProcess(file, eventIds, false).ValidationResults);
        Assert.Single(file.Db().Select<object>("RecordJournal"));
    }

    [Fact]
    public void LedgerRecords_AreSaved_HeadersDeletedPastAWarning()
    {
        var header = Account(0);
        var detail = Account(header.AccountId);
        var ids = new[] { header.AccountId };
        Bridge.InvokeCategoryProcess(file, New<ICategoryContainer>(c => c.Category = New<ICategory>()), false);

        Assert.Single(file.Db().Select<object>("Category"));
        Assert.Single(Bridge.InvokeBulkDeleteAccount(file, ids, false, false));
        Assert.Single(Bridge.InvokeBulkDeleteAccount(file, ids.Append(99).ToArray(), true, true));
        Assert.Equal(2, file.Db().Select<object>("Account").Count);
        Assert.Single(Bridge.InvokeBulkDeleteAccount(file, ids, true, false));
        Assert.Same(detail, Assert.Single(file.Db().Select<object>("Account")));
    }

    private IAccount Account(int parentId)
    {
        var account = New<IAccount>(a => a.ParentAccountId = parentId);
        Bridge.InvokeAccountProcess(file, New<IAccountContainer>(c => c.Account = account), false);
        return account;
    }

    private IRecordJournalContainer Journals(params decimal[] credits)
    {
        var accountId = Account(0).AccountId;
        return New<IRecordJournalContainer>(c => c.RecordJournals = credits.Select(credit => New<IRecordJournal>(j => j.Lines = new[] { 10m, credit }
            .Select(amount => New<IJournalLine>(l => { l.AccountId = accountId; l.Amount = amount; })).ToList())).ToList());
    }
}
