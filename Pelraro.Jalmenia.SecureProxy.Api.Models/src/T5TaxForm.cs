using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Tax Form Request.
    /// </summary>
    public class T5TaxForm
    {
        /// <summary>
        /// Accident Claim number for mapping to a claim of a worker.
        /// </summary>
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Tax Form Detail.
        /// </summary>
        public List<TaxFormDetails> TaxFormDetails { get; set; }
    }
}
