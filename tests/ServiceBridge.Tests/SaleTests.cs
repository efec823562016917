public class SaleTests
{
    [Fact]
    public void SaleEventProcess_SavesTheSaleAndReturnsItsIds()
    {
        var file = StandIns.NewFile();
        var cardId = file.Db().Insert("Card", new object());
        var sale = StandIns.New<ISaleEvent>(s => { s.CardId = cardId; s.Amount = 110m; });

        var result = Bridge.InvokeSaleEventProcess(file, StandIns.New<ISaleEventContainer>(c => c.SaleEvent = sale), false);

        Assert.Empty(result.ValidationResults);
        Assert.Equal(cardId, result.SavedCardId);
        Assert.Same(sale, file.Db().Get<ISaleEvent>("Sale", result.SavedSaleId));
        Assert.Same(sale, file.Db().Get<ISaleEvent>("BusinessEvent", result.SavedEventId));
        Assert.Equal(sale.Uid, result.SavedUid);
        Assert.NotEqual(Guid.Empty, result.SavedUid);
    }

    [Fact]
    public void SaleEventProcess_WithoutAnExistingCard_IsAnErrorAndSavesNothing()
    {
        var file = StandIns.NewFile();
        var noCard = Bridge.InvokeSaleEventProcess(file, StandIns.New<ISaleEventContainer>(c => c.SaleEvent = StandIns.New<ISaleEvent>()), true);
        var missingCard = Bridge.InvokeSaleEventProcess(file, StandIns.New<ISaleEventContainer>(c => c.SaleEvent = StandIns.New<ISaleEvent>(s => s.CardId = 7)), true);

        Assert.Equal(ValidationCodes.Card_Required, Assert.Single(noCard.ValidationResults).Code);
        Assert.Equal(Severity.Error, Assert.Single(missingCard.ValidationResults).Severity);
        Assert.Equal(ValidationCodes.Card_Doesnt_Exist, missingCard.ValidationResults.Single().Code);
        Assert.Empty(file.Db().Select<object>("Sale"));
    }

    [Fact]
    public void ACompanyFileWithoutALoginSession_IsRefused()
    {
        var file = StandIns.NewFile();
        file.LoginSessionId = null;

        Assert.Throws<InvalidOperationException>(() => Bridge.InvokeSaleEventProcess(file, StandIns.New<ISaleEventContainer>(), false));
    }
}
