using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Upload;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Claim service.
	///</summary>
	public class ClaimRequest
    {
        /// <summary>
        /// Sent together with the receipt, which can be null when only the claim is needed.
        /// </summary>
        public string ClaimNumber { get; set; }

        public Receipt ReceiptData { get; set; }
    }
}
