using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Requests
{
    /// <summary>
    /// Fetches one version of a document on a claim.
    /// </summary>
    public class GetDocumentRequest: GetDocument
    {
        /// <summary>
        /// Claim Number
        /// </summary>
        [DataMember]
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Document Identifier
        /// </summary>
        [DataMember]
        public string DocumentId { get; set; }

        /// <summary>
        /// Document Version Number
        /// </summary>
        [DataMember]
        public int VersionNumber { get; set; }
    }
}
