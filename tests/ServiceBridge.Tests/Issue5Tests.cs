using System.Net.Http;
using VALNEVIK.ARLive.BusinessLayer.Implementation.Services;
using VALNEVIK.Trinity.SDK.Services;

public class Issue5Tests
{
    static string Upload(ISAPICompanyFile file)
    {
        var upload = Bridge.InvokeBeginInTrayUploadToS3(file);
        new HttpClient().PutAsync(upload.UploadUrl, new StringContent("bill")).Wait();
        return Bridge.InvokeEndInTrayUploadToS3(file, "bill.pdf", upload.Key).DocumentId;
    }

    static ILinkedDocumentContainer Link(Guid eventUid, IDocument document = null, Guid id = default)
    {
        return StandIns.New<ILinkedDocumentContainer>(c => c.LinkedDocument = StandIns.New<ILinkedDocument>(l => { l.DocumentId = id; l.BusinessEventLifecycleUid = eventUid; l.Document = document; }));
    }

    static string Update(ISAPICompanyFile file, ILinkedDocumentContainer container, bool delete = false)
    {
        var response = delete ? Bridge.InvokeDeleteLinkedDocument(file, container, false) : Bridge.InvokeUpdateLinkedDocument(file, container, false);
        return string.Join(",", response.ValidationResults.Select(r => r.Code));
    }

    [Fact]
    public void Upload_IsListedAndDownloadable()
    {
        var file = StandIns.NewFile();
        var id = Upload(file);

        Assert.Equal("bill.pdf", Assert.Single(Bridge.InvokeGetInTrayDocuments(file).Documents).FileName);
        Assert.Equal(1, Bridge.InvokeGetInTrayDocumentsCount(file).InTrayDocumentsCount);
        Assert.Equal(id, Assert.Single(Bridge.InvokeGetDocumentMetadata(file, new[] { id, "x" })).DocumentId);
        Assert.Equal("bill", new OnlineServiceClient(Bridge.InvokeGetIntrayDocumentUrl(file, id)).Get<string>(""));
    }

    [Fact]
    public void UpdateLinkedDocument_LinksByInTrayOrOwnId()
    {
        var file = StandIns.NewFile();
        var id = Guid.Parse(Upload(file));
        Guid ownId = Guid.NewGuid(), eventUid = Guid.NewGuid();
        var inTray = StandIns.New<IDocument>(d => d.Relationships = new[] { StandIns.New<IDocumentRelationship>(r => { r.Key = "inTrayId"; r.Value = id.ToString(); }) });
        var own = StandIns.New<IDocument>(d => d.DocumentId = ownId.ToString());

        Assert.Equal("InTrayUpdateFailed", Update(file, Link(eventUid)));
        Assert.Equal("Linked_Document_Doesnt_Exist", Update(file, Link(eventUid, inTray)));
        Bridge.InvokeInsertLinkedDocument(file, id);
        Assert.Empty(Update(file, Link(eventUid, inTray)));
        Assert.Equal(id, Bridge.InvokeGetLinkedDocumentByEventLifecycleUid(file, eventUid).DocumentId);
        Assert.Equal(0, Bridge.InvokeGetInTrayDocumentsCount(file).InTrayDocumentsCount);
        Assert.Empty(Update(file, Link(eventUid, own)));
        Assert.Empty(Update(file, Link(eventUid, own)));
        Assert.Equal(new[] { id, ownId }, file.Db().Select<ILinkedDocument>("LinkedDocument").Select(l => l.DocumentId));

        Assert.Empty(Update(file, Link(default, id: id)));
        Assert.Single(Bridge.InvokeGetInTrayDocuments(file).Documents);
    }

    [Fact]
    public void DeleteLinkedDocument_ThenTheRemoteOneFails()
    {
        var file = StandIns.NewFile();
        var id = Guid.Parse(Upload(file));
        Bridge.InvokeInsertLinkedDocument(file, id);

        Assert.Empty(Update(file, Link(default, id: id), true));
        Assert.Empty(file.Db().Select<ILinkedDocument>("LinkedDocument"));
        Assert.Equal("InTrayDeleteFailed", Update(file, Link(default, id: id), true));
    }

    [Fact]
    public void InTray_WhenTheServiceFails_SetsAFlag()
    {
        var file = StandIns.NewFile();
        file.Application.ConfigurationSettings.TrinityApiUrl = "unreachable";

        Assert.True(Bridge.InvokeGetInTrayDocuments(file).ErrorPreparingLatestDocuments);
        Assert.Null(Bridge.InvokeGetDocumentMetadata(file, new[] { "id" }));
    }

    [Fact]
    public void EmailAndCredential_AreTheServicesOnes()
    {
        var file = StandIns.NewFile();
        var address = Bridge.InvokeGetUniqueEmailAddress(file);
        var regenerated = Bridge.InvokeRegenerateUniqueEmailAddress(file);
        Assert.NotEqual(address, regenerated);
        Assert.Equal(regenerated, Bridge.InvokeGetUniqueEmailAddress(file));
        new OnlineServiceClient(file.Application.ConfigurationSettings.PopeyeApiUrl).Put<object>("fileuploadcredentials/" + file.Id, new { token = "t" });

        Assert.Equal("t", Bridge.InvokeGetFileUploadCredential(file).Token);
    }
}
