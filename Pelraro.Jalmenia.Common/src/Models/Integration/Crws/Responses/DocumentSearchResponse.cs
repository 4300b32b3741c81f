/*
 * Result of a document search: a list of DocumentProperties plus TotalRows. The constructor starts
 * Results as an empty list, so a response with no matches has zero items instead of null.
 * TotalRows is set separately and is not derived from the list's count.
 */
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Base;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Responses
{
    public class DocumentSearchResponse : DocumentSearch
    {
        public DocumentSearchResponse()
        {
            Results = new List<DocumentProperties>();
        }

        /// <summary>
        /// Search results
        /// </summary>
        public List<DocumentProperties> Results { get; set; }

        /// <summary>
        /// Total Row Count
        /// </summary>
        public int TotalRows { get; set; }
    }
}
