/*
 * Drives the bridge's ledger calls against the company file in the field, which xUnit builds anew
 * for each test: sales, spend and receive money, purchase bills, general journals, accounts and
 * categories. Most tests save the same object twice and expect the second call to update the first
 * record, keeping its ids, rather than add a row. The rest check lookups by card and the
 * validation codes for missing cards and accounts, repeated supplier invoice numbers, unbalanced
 * journals and headers that still hold accounts. Where a warning can be passed, a true flag lets
 * the save or delete go ahead while the code is still returned.
 */
using VALNEVIK.Huxley.API.DTO;

public class LedgerTests
{
    private readonly ISAPICompanyFile file = NewFile();

    /// <summary>
    /// Each read inserts a new placeholder record in the Card table and yields the id Insert
    /// returns, so reading it twice makes two cards; the lookup test depends on the two ids
    /// differing.
    /// </summary>
    private int Card => file.Db().Insert("Card", new object());

    [Fact]
    public void Sale()
    {
        var sale = New<ISaleEvent>(s => s.CardId = Card);
        var saved = InvokeSaleEventProcess(file, New<ISaleEventContainer>(c => c.SaleEvent = sale), false);
        sale.Amount = 120m;
        // The same sale object goes in again with a new amount; the test expects the same sale id,
        // event id and uid, the card id it was given, and a single Sale row now holding 120.
        var again = InvokeSaleEventProcess(file, New<ISaleEventContainer>(c => c.SaleEvent = sale), false);

        Assert.Equal((saved.SavedSaleId, saved.SavedEventId, saved.SavedUid, sale.CardId), (again.SavedSaleId, again.SavedEventId, again.SavedUid, again.SavedCardId));
        Assert.Equal(120m, Assert.Single(file.Db().Select<ISaleEvent>("Sale")).Amount);
        Assert.Same(sale, Assert.Single(file.Rows("BusinessEvent")));
        Assert.NotEqual(Guid.Empty, saved.SavedUid);
    }

    [Fact]
    public void SpendMoney()
    {
        var payment = New<ICashPaymentEvent>(p => p.CardId = Card);
        var paid = InvokeSpendMoneyService(file, payment, false);
        // The payment is saved once through the service call and again through the process call
        // with a container; both paths must report the same ids, and the BusinessEvent row under
        // the returned event id must be the payment object itself.
        var again = InvokeSpendMoneyProcess(file, New<ISpendMoneyContainer>(c => c.CashPaymentEvent = payment), false);

        Assert.Equal((paid.UpdatedCashPaymentId, paid.UpdatedCashPaymentUid, paid.LifecycleUID, paid.LastCreatedEventId),
            (again.UpdatedCashPaymentId, again.UpdatedCashPaymentUid, again.LifecycleUID, again.LastCreatedEventId));
        Assert.Same(payment, Assert.Single(file.Rows("CashPayment")));
        Assert.Same(payment, file.Db().Get<object>("BusinessEvent", paid.LastCreatedEventId));
        Assert.NotEqual(Guid.Empty, paid.LifecycleUID);
    }

    [Fact]
    public void ReceiveMoney()
    {
        var receipt = New<ICashReceiptEvent>(r => r.CardId = Card);
        var received = InvokeReceiveMoneyService(file, receipt, false);
        // As with spend money, the service and process paths must agree on the receipt and event
        // ids.
        var again = InvokeReceiveMoneyProcess(file, New<IReceiveMoneyContainer>(c => c.CashReceiptEvent = receipt), false);

        Assert.Equal((received.UpdatedCashReceiptId, received.LastCreatedEventId), (again.UpdatedCashReceiptId, again.LastCreatedEventId));
        Assert.Same(receipt, Assert.Single(file.Rows("CashReceipt")));
        Assert.Same(receipt, file.Db().Get<object>("BusinessEvent", received.LastCreatedEventId));
    }

    [Fact]
    public void PurchaseBill()
    {
        var purchase = New<IPurchaseEvent>(p => (p.CardId, p.SupplierInvoiceNumber) = (Card, "S1"));
        var saved = InvokePurchaseEventProcess(file, New<IPurchaseBillContainer>(c => c.PurchaseEvent = purchase), false);
        // The bill moves to a fresh card before the second save. With the flag false the result
        // must still have no validation results, so saving the same bill again with its own number
        // S1 does not count as a repeat, and the returned card id is the new one.
        purchase.CardId = Card;
        var again = InvokePurchaseEventProcess(file, New<IPurchaseBillContainer>(c => c.PurchaseEvent = purchase), false);

        Assert.Empty(again.ValidationResults);
        Assert.Equal((saved.SavedPurchaseId, saved.SavedEventId, saved.SavedLifecycleUid, purchase.CardId), (again.SavedPurchaseId, again.SavedEventId, again.SavedLifecycleUid, again.SavedCardId));
        Assert.Same(purchase, Assert.Single(file.Rows("Purchase")));
        Assert.Same(purchase, file.Db().Get<object>("BusinessEvent", saved.SavedEventId));
    }

    [Fact]
    public void PurchaseAndPaymentEventLookups()
    {
        int first = Card, second = Card;
        // Cards first, first, second give three purchases and three payments. An empty filter
        // finds all three purchases, a filter on first finds its two, and a filter on second finds
        // its one payment.
        foreach (var card in new[] { first, first, second })
        {
            InvokePurchaseEventProcess(file, New<IPurchaseBillContainer>(c => c.PurchaseEvent = New<IPurchaseEvent>(p => p.CardId = card)), false);
            InvokeSpendMoneyService(file, New<ICashPaymentEvent>(p => p.CardId = card), false);
        }

        Assert.Equal(3, InvokeGetPurchaseEvents(file, New<IGetPurchaseEventsFilter>()).PurchaseEvents.Count);
        Assert.Equal(new[] { first, first }, InvokeGetPurchaseEvents(file, New<IGetPurchaseEventsFilter>(f => f.CardId = first)).PurchaseEvents.Select(p => p.CardId));
        Assert.Equal(second, Assert.Single(InvokeGetPaymentEvents(file, New<IGetPaymentEventsFilter>(f => f.CardId = second)).PaymentEvents).CardId);
    }

    [Fact]
    public void GeneralJournalRecordDeleteAndBulkDelete()
    {
        var journals = Journals(-10m, -10m, -10m);
        var recorded = InvokeGeneralAccountingProcess(file, journals, false);
        // Only the first journal changes, to lines of 5 and -5 on the same account. The test
        // expects UpdatedRecordJournalId to point at it, since it is the only journal whose first
        // line is 5, and the row count to stay at three.
        journals.RecordJournals[0].Lines = Lines(journals.RecordJournals[0].Lines[0].AccountId, 5m, -5m);
        var again = InvokeGeneralAccountingProcess(file, journals, false);
        // Event ids are read back from the journal objects, so the save must have written them
        // there; eventIds[1..] takes the second and third for the bulk delete.
        var eventIds = journals.RecordJournals.Select(j => j.EventId).ToArray();

        Assert.Equal(recorded.UpdatedRecordJournalIds, again.UpdatedRecordJournalIds);
        Assert.Equal(5m, file.Db().Get<IRecordJournal>("RecordJournal", again.UpdatedRecordJournalId).Lines[0].Amount);
        Assert.Equal(3, file.Rows("RecordJournal").Count);
        Assert.Empty(InvokeDeleteGeneralAccountingProcess(file, eventIds[0], false).ValidationResults);
        Assert.Empty(InvokeBulkDeleteGeneralAccountingProcess(file, eventIds[1..], false).ValidationResults);
        Assert.Empty(file.Rows("RecordJournal"));
        Assert.Empty(file.Rows("BusinessEvent"));
    }

    [Fact]
    public void AccountsSaveAndBulkDelete()
    {
        var header = Account(New<IAccount>());
        var detail = Account(New<IAccount>(a => a.ParentAccountId = header.AccountId));
        var id = detail.AccountId;
        // Setting the parent to 0 and saving again keeps the detail's id and detaches it. The
        // header then holds no accounts when both are bulk-deleted, so no warning comes back with
        // both flags false.
        detail.ParentAccountId = 0;
        Account(detail);

        Assert.Equal(id, detail.AccountId);
        Assert.Equal(2, file.Rows("Account").Count);
        Assert.Empty(InvokeBulkDeleteAccount(file, new[] { header.AccountId, id }, false, false));
        Assert.Empty(file.Rows("Account"));
    }

    [Fact]
    public void CategorySave()
    {
        var category = New<ICategory>();
        InvokeCategoryProcess(file, New<ICategoryContainer>(c => c.Category = category), false);
        var id = category.CategoryId;
        // A second save of the same category object keeps its CategoryId and leaves one Category
        // row, which is that object.
        InvokeCategoryProcess(file, New<ICategoryContainer>(c => c.Category = category), false);

        Assert.Equal(id, category.CategoryId);
        Assert.Same(category, Assert.Single(file.Rows("Category")));
    }

    [Fact]
    public void EventsOnACard_NeedAnExistingCard()
    {
        // The flag is true here, yet both events are refused. A sale with no card gives
        // Card_Required, and card 99, never inserted in this test, gives Card_Doesnt_Exist, so no
        // BusinessEvent row is written.
        var noCard = InvokeSaleEventProcess(file, New<ISaleEventContainer>(c => c.SaleEvent = New<ISaleEvent>()), true);
        var missingCard = InvokeSpendMoneyService(file, New<ICashPaymentEvent>(p => p.CardId = 99), true);

        Assert.Equal(new[] { Card_Required, Card_Doesnt_Exist }, Codes(noCard.ValidationResults.Concat(missingCard.ValidationResults)));
        Assert.Empty(file.Rows("BusinessEvent"));
    }

    [Fact]
    public void ASuppliersInvoiceNumberUsedAgain_IsSavedOnlyPastTheWarning()
    {
        var card = Card;
        IPurchaseBillContainer Bill() => New<IPurchaseBillContainer>(c => c.PurchaseEvent = New<IPurchaseEvent>(p => (p.CardId, p.SupplierInvoiceNumber) = (card, "S1")));
        InvokePurchaseEventProcess(file, Bill(), false);
        // With the flag false, the repeated S1 on the same card is refused with
        // Supplier_Invoice_Number_Used. With it true the same code comes back, but the bill is
        // saved, giving two Purchase rows.
        var refused = InvokePurchaseEventProcess(file, Bill(), false);
        var accepted = InvokePurchaseEventProcess(file, Bill(), true);

        Assert.Equal(new[] { Supplier_Invoice_Number_Used, Supplier_Invoice_Number_Used }, Codes(refused.ValidationResults.Concat(accepted.ValidationResults)));
        Assert.Equal(2, file.Rows("Purchase").Count);
    }

    [Fact]
    public void Journals_UnbalancedOrOnAMissingAccount_AreRefused_AndDeletesNeedJournals()
    {
        // This journal is refused as unbalanced, with no journal ids returned. The next one
        // balances at 1 and -1, but its account 99 does not exist.
        var unbalanced = InvokeGeneralAccountingProcess(file, Journals(-9m), true);
        var missingAccount = InvokeGeneralAccountingProcess(file, New<IRecordJournalContainer>(c => c.RecordJournals = new[] { New<IRecordJournal>(j => j.Lines = Lines(99, 1m, -1m)) }), true);
        var journals = Journals(-10m);
        InvokeGeneralAccountingProcess(file, journals, false);
        // A bulk delete naming event 99, which has no journal, returns Journal_Doesnt_Exist and
        // deletes nothing. The single RecordJournal row asserted below is the saved journal, which
        // survives.
        var deleted = InvokeBulkDeleteGeneralAccountingProcess(file, new[] { journals.RecordJournals[0].EventId, 99 }, false);

        Assert.Equal(new[] { Journal_Not_Balanced, Account_Doesnt_Exist, Journal_Doesnt_Exist }, Codes(unbalanced.ValidationResults.Concat(missingAccount.ValidationResults).Concat(deleted.ValidationResults)));
        Assert.Empty(unbalanced.UpdatedRecordJournalIds);
        Assert.Single(file.Rows("RecordJournal"));
    }

    [Fact]
    public void Accounts_NeedAnotherExistingHeader_HeadersWithAccountsAreDeletedPastAWarning()
    {
        var header = Account(New<IAccount>());
        Account(New<IAccount>(a => a.ParentAccountId = header.AccountId));
        var own = New<IAccount>();
        // own is saved first and only afterwards pointed at itself on the object. The later
        // re-save therefore asks for an account to be its own header and is refused with
        // Account_Doesnt_Exist, as is parent 99.
        Account(own).ParentAccountId = own.AccountId;
        var ids = new[] { header.AccountId };

        Assert.Equal(new[] { Account_Doesnt_Exist, Account_Doesnt_Exist }, new[] { New<IAccount>(a => a.ParentAccountId = 99), own }
            .SelectMany(a => Codes(InvokeAccountProcess(file, New<IAccountContainer>(c => c.Account = a), true).ValidationResults)));
        // With both flags false, a header that still holds an account gives only
        // Header_Account_Has_Accounts. Adding the missing id 99 refuses the whole delete even with
        // both flags true, and all three accounts remain. With the first flag true and the second
        // false the header goes, leaving its child and own.
        Assert.Equal(Header_Account_Has_Accounts, Assert.Single(InvokeBulkDeleteAccount(file, ids, false, false)).Code);
        Assert.Equal(Account_Doesnt_Exist, Assert.Single(InvokeBulkDeleteAccount(file, ids.Append(99).ToArray(), true, true)).Code);
        Assert.Equal(3, file.Rows("Account").Count);
        Assert.Single(InvokeBulkDeleteAccount(file, ids, true, false));
        Assert.Equal(2, file.Rows("Account").Count);
    }

    /// <summary>
    /// Saves with the flag false and hands back the same object, so callers read the AccountId the
    /// save gave it.
    /// </summary>
    private IAccount Account(IAccount account)
    {
        InvokeAccountProcess(file, New<IAccountContainer>(c => c.Account = account), false);
        return account;
    }

    /// <summary>
    /// One journal line per amount, all on the one account.
    /// </summary>
    private static IList<IJournalLine> Lines(int accountId, params decimal[] amounts)
    {
        return amounts.Select(amount => New<IJournalLine>(l => (l.AccountId, l.Amount) = (accountId, amount))).ToList();
    }

    /// <summary>
    /// Makes one new account and one journal per credit, each with a debit line of 10 and the given
    /// credit. A credit of -10 balances, while -9 leaves 1 over.
    /// </summary>
    private IRecordJournalContainer Journals(params decimal[] credits)
    {
        var accountId = Account(New<IAccount>()).AccountId;
        return New<IRecordJournalContainer>(c => c.RecordJournals = credits.Select(credit => New<IRecordJournal>(j => j.Lines = Lines(accountId, 10m, credit))).ToList());
    }
}
