using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities
{
    /// <summary>
    /// Search filters. Null lists and null strings leave that filter unset, going by their types.
    /// </summary>
    public class DocumentSearchParameters
    {
        /// <summary>
        /// A set of Claim Numbers which encapsulate the entire Claim
        /// </summary>
        public List<string> ClaimNumbers { get; set; }

        /// <summary>
        /// User Id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Document ID reflective of the DCR Document Identifier
        /// </summary>
        public string DocumentId { get; set; }

        /// <summary>
        /// Document Category
        /// </summary>
        public List<string> Categories { get; set; }

        /// <summary>
        /// The Category
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Current Page
        /// </summary>
        public int CurrentPage { get; set; }

        /// <summary>
        /// Deleted Indicator to determine the Search Should Include deleted elements
        /// </summary>
        public string DeletedIndicator { get; set; }

        /// <summary>
        /// Document Description corresponds to the AECA File Form Code Description
        /// </summary>
        public string DocumentDescription { get; set; }

        /// <summary>
        /// Document Form Code corresponds to the AECA File Form Code
        /// </summary>
        public string DocumentFormCode { get; set; }

        /// <summary>
        /// Document Form Description
        /// </summary>
        public string DocumentFormDescription { get; set; }

        /// <summary>
        /// Document Received End Date
        /// </summary>
        public DateTime? DocumentReceivedDateEnd { get; set; }

        /// <summary>
        /// Document Received Start Date
        /// </summary>
        public DateTime? DocumentReceivedDateStart { get; set; }

        /// <summary>
        /// Search corresponds to Full Text Index
        /// </summary>
        public string DocumentText { get; set; }

        /// <summary>
        /// Setup and allow the search results to be sorted by any of the following fields; allow the ability for this to be ascending or descending
        /// </summary>
        public bool EnableSorting { get; set; }

        /// <summary>
        /// Package Form Code
        /// </summary>
        public List<string> PackageFormCodes { get; set; }

        /// <summary>
        /// Row Limit
        /// </summary>
        public int RowLimit { get; set; }

        /// <summary>
        /// Field to sort by
        /// </summary>
        public string SortBy { get; set; }

        /// <summary>
        /// Sort Direction should default to DESC
        /// </summary>
        public string SortDirection { get; set; }

        /// <summary>
        /// Source System
        /// </summary>
        public string SourceSystem { get; set; }

        /// <summary>
        /// Source System Identifier
        /// </summary>
        public string SourceSystemId { get; set; }

        /// <summary>
        /// Document Sub-category
        /// </summary>
        public List<string> Subcategories { get; set; }

        /// <summary>
        /// The Subcategory
        /// </summary>
        public string Subcategory { get; set; }
    }
}
