/*
 * Request for a document search; it derives from DocumentSearch so the serializer knows it, and
 * the constructor creates SearchRequest along with its empty parameters.
 */
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Base;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Requests
{
    public class DocumentSearchRequest : DocumentSearch
    {
        public DocumentSearchRequest()
        {
            SearchRequest = new SearchRequest();
        }

        /// <summary>
        /// Search criteria
        /// </summary>
        public SearchRequest SearchRequest;
    }
}
