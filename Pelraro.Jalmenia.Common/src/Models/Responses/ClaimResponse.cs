/*
 * Carries a claim operation's result: a list of claims, a claim result code and a receipt-upload
 * text, and GetFormattedResponse logs only the code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Claim;
namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class ClaimResponse : BaseResponse
    {
        public ClaimResponse() : base() { }

        /// <summary>
        /// Null by default, so callers must tell a missing list apart from an empty one.
        /// </summary>
        [DataMember]
        public List<ClaimInfo> Claims { get; set; } = null;

        [DataMember]
        public ClaimResponseCodes ClaimResponseCode { get; set; }

        /// <summary>
        /// Plain text that the formatted log line does not include.
        /// </summary>
        [DataMember]
        public string UploadReceiptResponse { get; set; }
               
        public override string GetFormattedResponse()
        {
            return string.Empty + "Claim Response Code: " + this.ClaimResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
