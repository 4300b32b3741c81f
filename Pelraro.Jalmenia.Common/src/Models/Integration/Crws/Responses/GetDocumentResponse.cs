/*
 * Result of a get-document call; Document has no initializer, so it stays null until set.
 */
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Base;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Responses
{
    public class GetDocumentResponse: GetDocument
    {
        public Document Document { get; set; }
    }
}
