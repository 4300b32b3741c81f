/*
 * Reports whether the worker may take modified work, using the same result code type as
 * GetModifiedWorkOptionsResponse.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class IsEligibleForModifiedWorkResponse : BaseResponse
    {
        /// <summary>
        /// Flag indicating whether the worker is eligible for modified work
        /// </summary>
        [DataMember]
        public bool IsEligibleForModifiedWork { get; set; }

        [DataMember]
        public ModifiedWorkOptionsResponseCodes ModifiedWorkOptionsResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            // Only the code is written, not the eligibility flag, and the label matches the one
            // GetModifiedWorkOptionsResponse writes.
            return string.Empty + "Modified Work Options Response Code: " + this.ModifiedWorkOptionsResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
