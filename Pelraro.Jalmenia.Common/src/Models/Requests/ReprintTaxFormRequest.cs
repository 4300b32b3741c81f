using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Submit ReprintTaxForm service.
	///</summary>
	public class ReprintTaxFormRequest
    {
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Several tax years can go in one request; the list may be null or empty.
        /// </summary>
        public List<string> TaxYears { get; set; }
    }
}
