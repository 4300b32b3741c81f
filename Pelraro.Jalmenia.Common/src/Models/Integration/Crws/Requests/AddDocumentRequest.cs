/*
 * Request to add a document: the user id plus a ClaimDocument, which the constructor creates so
 * that its document and properties start non-null.
 */
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Base;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Requests
{
    public class AddDocumentRequest: AddDocument
    {
        public AddDocumentRequest()
        {
            ClaimDocument = new ClaimDocument();
        }

        public string UserId;

        public ClaimDocument ClaimDocument;
    }
}
