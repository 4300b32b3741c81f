/*
 * Pairs a document's file content with its metadata; the constructor creates both fields, so a new
 * instance starts with both parts non-null and ready to fill.
 */
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities
{
    public class ClaimDocument
    {
        public ClaimDocument()
        {
            Document = new Document();
            DocumentProperties = new DocumentProperties();
        }

        public Document Document;

        public DocumentProperties DocumentProperties;
    }
}
