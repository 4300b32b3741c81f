/*
 * Carries a list of letters, the date of the latest one and a result code, and
 * GetFormattedResponse logs just the code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Letters;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetLettersResponse : BaseResponse
    {
        [DataMember]
        public List<Letter> Letters { get; set; }

        /// <summary>
        /// Nullable and set independently of Letters, so nothing here derives it from the list, and
        /// it can be null even when letters exist.
        /// </summary>
        [DataMember]
        public DateTime? LatestLetterDate { get; set; }

        [DataMember]
        public GetLettersResponseCodes GetLettersResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty +
                   "Get Letters Response Code: " + this.GetLettersResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
