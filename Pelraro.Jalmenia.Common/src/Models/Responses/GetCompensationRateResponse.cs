/*
 * Carries a compensation rate model and its lookup result code, and GetFormattedResponse renders
 * the code as one line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.CompensationRate;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetCompensationRateResponse : BaseResponse
    {
        public GetCompensationRateResponse() : base() { }

        /// <summary>
        /// The type is qualified because, inside the Models namespaces, the bare name
        /// CompensationRate resolves to the namespace of that name before the using directive's
        /// class is considered.
        /// </summary>
        [DataMember]
        public CompensationRate.CompensationRate CompensationRate { get; set; } = null;

        [DataMember]
        public GetCompensationRateResponseCodes GetCompensationRateResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return
               string.Empty
                + "Get Compensation Rate Response Code: "
                + this.GetCompensationRateResponseCode.ToString()
                + System.Environment.NewLine;
        }
    }
}
