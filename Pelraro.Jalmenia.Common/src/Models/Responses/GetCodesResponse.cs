/*
 * Carries a list of string key/value pairs with a result code, and GetFormattedResponse logs only
 * the code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetCodesResponse : BaseResponse
    {
        public GetCodesResponse() : base() { }

        /// <summary>
        /// A list of pairs rather than a dictionary, so order is kept and duplicate keys are
        /// allowed; it stays null until assigned.
        /// </summary>
        [DataMember]
        public List<KeyValuePair<string, string>> Codes { get; set; }

        [DataMember]
        public GetCodesResponseCodes GetCodesResponseCodes { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Get Codes Response Code: " + this.GetCodesResponseCodes.ToString() + System.Environment.NewLine;
        }
    }
}
