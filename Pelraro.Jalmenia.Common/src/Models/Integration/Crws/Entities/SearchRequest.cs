/*
 * Wraps search criteria with the requesting user's id; the constructor creates an empty
 * DocumentSearchParameters so callers can set criteria without a null check.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities
{
    public class SearchRequest
    {
        public SearchRequest()
        {    
            DocumentSearchParameters = new DocumentSearchParameters();
        }

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Document Search Parameters
        /// </summary>
        public DocumentSearchParameters DocumentSearchParameters { get; set; }
    }
}
