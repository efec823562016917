/*
 * Exercises the in-tray and linked-document calls end to end against a new company file. Uploads
 * go through a begin call, an HTTP PUT to the returned URL and an end call, and links then decide
 * which documents still count as being in the tray.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using VALNEVIK.Trinity.SDK.Services;

public class InTrayTests
{
    private static readonly HttpClient Http = new HttpClient();

    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts with its own file.
    /// </summary>
    private readonly ISAPICompanyFile file = NewFile();

    [Fact]
    public void InTrayUpload()
    {
        var text = "Supplier bill 42: 330.00"u8.ToArray();
        // Text, arbitrary binary and empty bodies must all come back byte for byte, with the
        // content type given at upload.
        var binary = new byte[] { 0x25, 0x50, 0x44, 0x46, 0x2D, 0xFF, 0xFE, 0x00, 0x0A };
        var documents = new[] { Upload("bill.txt", text, "text/plain"), Upload("bill.pdf", binary, "application/pdf"), Upload("empty.txt", Array.Empty<byte>(), "text/plain") };
        // Each download follows the URL the service returns for the document id, blocking on the
        // result.
        var downloads = documents.Select(d => Http.GetAsync(InvokeGetIntrayDocumentUrl(file, d.DocumentId)).Result.Content).ToList();

        Assert.Equal(new[] { "bill.txt", "bill.pdf", "empty.txt" }, documents.Select(d => d.FileName));
        Assert.Equal(new[] { text, binary, Array.Empty<byte>() }, downloads.Select(d => d.ReadAsByteArrayAsync().Result));
        Assert.Equal(new[] { "text/plain", "application/pdf", "text/plain" }, downloads.Select(d => d.Headers.ContentType.MediaType));
    }

    [Fact]
    public void InTrayListCountUrlAndMetadata()
    {
        // Only a.pdf is linked, so b.pdf is the one document left in the tray and the count is 1.
        var ids = new[] { "a.pdf", "b.pdf" }.Select(name => Upload(name).DocumentId).ToArray();
        InvokeInsertLinkedDocument(file, Guid.Parse(ids[0]));
        InvokeUpdateLinkedDocument(file, Link(Guid.NewGuid(), Guid.Parse(ids[0])), false);

        Assert.Equal("b.pdf", Assert.Single(InvokeGetInTrayDocuments(file).Documents).FileName);
        Assert.Equal(1, InvokeGetInTrayDocumentsCount(file).InTrayDocumentsCount);
        // The unknown id "x" is dropped, and the two known ids come back in request order.
        Assert.Equal(ids, InvokeGetDocumentMetadata(file, ids.Append("x")).Select(d => d.DocumentId));
        Assert.EndsWith(ids[1], InvokeGetIntrayDocumentUrl(file, ids[1]));
    }

    [Fact]
    public void LinkedDocumentsInsertUpdateDeleteAndByLifecycle()
    {
        var id = Guid.Parse(Upload("bill.pdf").DocumentId);
        var eventUid = Guid.NewGuid();
        InvokeInsertLinkedDocument(file, id);

        // Linking to an event makes the document findable by that event's uid. Deleting the link
        // removes the row without returning the document to the tray.
        Assert.Empty(Update(Link(eventUid, id)));
        Assert.Equal(id, InvokeGetLinkedDocumentByEventLifecycleUid(file, eventUid).DocumentId);
        Assert.Empty(InvokeDeleteLinkedDocument(file, Link(eventUid, id), false).ValidationResults);
        Assert.Empty(file.Rows("LinkedDocument"));
        Assert.Empty(InvokeGetInTrayDocuments(file).Documents);
    }

    [Fact]
    public void InTrayEmailAddress()
    {
        var address = InvokeGetUniqueEmailAddress(file);
        var regenerated = InvokeRegenerateUniqueEmailAddress(file);

        // Regenerating must change the address and make the new one the current one.
        Assert.NotEqual(address, regenerated);
        Assert.Equal(regenerated, InvokeGetUniqueEmailAddress(file));
    }

    [Fact]
    public void FileUploadCredential()
    {
        // Seed makes the credential URL, built from PopeyeApiUrl and the file id, answer with
        // token "t".
        Seed($"{file.Application.ConfigurationSettings.PopeyeApiUrl}/fileuploadcredentials/{file.Id}", new { token = "t" });

        Assert.Equal("t", InvokeGetFileUploadCredential(file).Token);
    }

    [Fact]
    public void LinkedDocuments_AreFoundByInTrayOrOwnId_AndUnlinkedBackToTheInTray()
    {
        var id = Guid.Parse(Upload("bill.pdf").DocumentId);
        var ownId = Guid.NewGuid();
        var inTray = New<IDocument>(d => d.Relationships = new[] { New<IDocumentRelationship>(r => (r.Key, r.Value) = ("inTrayId", id.ToString())) });
        var own = New<IDocument>(d => d.DocumentId = ownId.ToString());
        InvokeInsertLinkedDocument(file, id);

        // A document is matched through its inTrayId relationship or through its own id. Linking
        // the same own id twice keeps one row, so the table ends with id then ownId.
        Assert.Empty(Update(Link(Guid.NewGuid(), document: inTray)));
        Assert.Equal(0, InvokeGetInTrayDocumentsCount(file).InTrayDocumentsCount);
        Assert.Empty(Update(Link(Guid.NewGuid(), document: own)));
        Assert.Empty(Update(Link(Guid.NewGuid(), document: own)));
        Assert.Equal(new[] { id, ownId }, file.Db().Select<ILinkedDocument>("LinkedDocument").Select(l => l.DocumentId));
        // Unlinking by document id puts the upload back in the tray, raising the count from 0 to
        // 1.
        Assert.Empty(Update(New<ILinkedDocumentContainer>(c => (c.LinkedDocument, c.Unlinking) = (New<ILinkedDocument>(l => (l.DocumentId, l.BusinessEventLifecycleUid) = (id, Guid.NewGuid())), true))));
        Assert.Equal(1, InvokeGetInTrayDocumentsCount(file).InTrayDocumentsCount);
    }

    [Fact]
    public void LinkedDocuments_WithoutAnIdOrALink_Fail_AsDoesDeletingWhatTheServiceLacks()
    {
        var inTray = New<IDocument>(d => d.Relationships = new[] { New<IDocumentRelationship>(r => (r.Key, r.Value) = ("inTrayId", Guid.NewGuid().ToString())) });
        var missing = Link(Guid.NewGuid(), Guid.NewGuid());
        // Codes follow call order: a link with neither id nor document, an inTrayId that no upload
        // has, and deleting a link that was never inserted.
        var results = Update(Link(Guid.NewGuid())).Concat(Update(Link(Guid.NewGuid(), document: inTray)))
            .Concat(InvokeDeleteLinkedDocument(file, missing, false).ValidationResults);

        Assert.Equal(new[] { InTrayUpdateFailed, Linked_Document_Doesnt_Exist, InTrayDeleteFailed }, Codes(results));
    }

    [Fact]
    public void InTray_WhenTheServiceFails_SaysSo()
    {
        // With the service unreachable, each call reports failure through its return value: a
        // flag, a zero count and null metadata.
        file.Application.ConfigurationSettings.TrinityApiUrl = "unreachable";

        Assert.True(InvokeGetInTrayDocuments(file).ErrorPreparingLatestDocuments);
        Assert.Equal(0, InvokeGetInTrayDocumentsCount(file).InTrayDocumentsCount);
        Assert.Null(InvokeGetDocumentMetadata(file, new[] { "id" }));
    }

    private IDocument Upload(string fileName, byte[] bytes = null, string contentType = "application/pdf")
    {
        var upload = InvokeBeginInTrayUploadToS3(file);
        // With no bytes given, a one-byte body is uploaded.
        var content = new ByteArrayContent(bytes ?? new byte[] { 1 });
        content.Headers.ContentType = new MediaTypeHeaderValue(contentType);
        Http.PutAsync(upload.UploadUrl, content).Result.EnsureSuccessStatusCode();
        return InvokeEndInTrayUploadToS3(file, fileName, upload.Key);
    }

    private static ILinkedDocumentContainer Link(Guid eventUid, Guid id = default, IDocument document = null)
    {
        // An omitted id stays Guid.Empty, which is how the no-id failure case is built.
        return New<ILinkedDocumentContainer>(c => c.LinkedDocument = New<ILinkedDocument>(l => (l.DocumentId, l.BusinessEventLifecycleUid, l.Document) = (id, eventUid, document)));
    }

    private IEnumerable<IValidationResult> Update(ILinkedDocumentContainer container)
    {
        return InvokeUpdateLinkedDocument(file, container, false).ValidationResults;
    }
}
