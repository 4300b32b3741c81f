using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Contains the properties returned by CAV (Canadian address validation).
    /// </summary>
    public class CanadianAddressValidation
    {
        /// <summary>
        /// Original Line 1
        /// </summary>
        public string OldLine1 { get; set; }

        /// <summary>
        /// Original Line 2
        /// </summary>
        public string OldLine2 { get; set; }

        /// <summary>
        /// Original City
        /// </summary>
        public string OldCity { get; set; }

        /// <summary>
        /// Original Province.
        /// </summary>
        public KeyValuePair<string, string> OldProvince { get; set; }

        /// <summary>
        /// Original Postal Code
        /// </summary>
        public string OldPostalCode { get; set; }

        /// <summary>
        /// Correected Line 1
        /// </summary>
        public string CorrectedLine1 { get; set; }

        /// <summary>
        /// Corrected Line 2
        /// </summary>
        public string CorrectedLine2 { get; set; }

        /// <summary>
        /// Corrected City
        /// </summary>
        public string CorrectedCity { get; set; }

        /// <summary>
        /// Corrected Province
        /// </summary>
        public KeyValuePair<string, string> CorrectedProvince { get; set; }
        /// <summary>
        /// Corrected Postal Code
        /// </summary>
        public string CorrectedPostalCode { get; set; }

        /// <summary>
        /// Messages.
        /// </summary>
        public List<string> Messages { get; set; }

        /// <summary>
        /// Return Message.
        /// </summary>
        public string ReturnMessage { get; set; }

        /// <summary>
        /// Return Code.
        /// </summary>
        public string ReturnCode { get; set; }

        /// <summary>
        /// Indicates whether the address validation has succeeded.
        /// </summary>
        public bool IsValid { get; set; }
    }
}
