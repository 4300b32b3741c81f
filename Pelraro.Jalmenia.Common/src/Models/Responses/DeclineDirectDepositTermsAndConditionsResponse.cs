/*
 * Reports the result of declining the direct deposit terms and conditions as a single result code,
 * which GetFormattedResponse writes as one labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class DeclineDirectDepositTermsAndConditionsResponse : BaseResponse
    {
        public DeclineDirectDepositTermsAndConditionsResponse() : base() { }

        [DataMember]
        public DeclineDirectDepositTermsAndConditionsResponseCodes DeclineDirectDepositTermsAndConditionsResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            // The label is a fixed literal that GetDirectDepositInfoResponse also writes, so
            // context is needed to tell their log lines apart.
            return string.Empty + "Submit Direct Deposit Response Code: " + this.DeclineDirectDepositTermsAndConditionsResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
