/*
 * Carries the modified work options as ModifiedWorkOption items with a result code, and
 * GetFormattedResponse logs the code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.ReturnToWork;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetModifiedWorkOptionsResponse : BaseResponse
    {
        [DataMember]
        public List<ModifiedWorkOption> ModifiedWorkOptions { get; set; }

        /// <summary>
        /// Shares its code type and log label with IsEligibleForModifiedWorkResponse, so the log
        /// line alone does not show which response produced it.
        /// </summary>
        [DataMember]
        public ModifiedWorkOptionsResponseCodes ModifiedWorkOptionsResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Modified Work Options Response Code: " + this.ModifiedWorkOptionsResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
