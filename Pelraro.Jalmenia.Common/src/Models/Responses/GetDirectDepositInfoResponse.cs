/*
 * Carries whether direct deposit is set up, the deposit details and a result code, and
 * GetFormattedResponse logs only the code.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetDirectDepositInfoResponse : BaseResponse
    {
        public GetDirectDepositInfoResponse() : base() { }

        /// <summary>
        /// Kept separate from DirectDepositInformation, so nothing here ties a true flag to a
        /// non-null details object; readers should check both.
        /// </summary>
        [DataMember]
        public bool IsDirectDepositExisting { get; set; }

        [DataMember]
        public DirectDeposit.DirectDepositInformation DirectDepositInformation { get; set; } = null;

        [DataMember]
        public GetDirectDepositInfoResponseCodes GetDirectDepositInfoResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Submit Direct Deposit Response Code: " + this.GetDirectDepositInfoResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
