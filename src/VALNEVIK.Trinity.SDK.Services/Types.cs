/*
 * Declares a document as an id, a file name and a set of key-value relationships.
 */
namespace VALNEVIK.Trinity.SDK.Services
{
    public interface IDocument
    {
        string DocumentId { get; set; }
        string FileName { get; set; }
        IEnumerable<IDocumentRelationship> Relationships { get; set; }
    }

    public interface IDocumentRelationship
    {
        string Key { get; set; }
        string Value { get; set; }
    }
}
