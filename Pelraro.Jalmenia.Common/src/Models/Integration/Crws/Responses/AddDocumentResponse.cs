using Pelraro.Jalmenia.Common.Models.Integration.Crws.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Responses
{
    /// <summary>
    /// Returns the id of the stored document.
    /// </summary>
    public class AddDocumentResponse: AddDocument
    {
        public string DocumentId;
    }
}
