/*
 * Carries an Injuries model and a result code, and GetFormattedResponse logs the code as one line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.InjuryReport;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetPossibleInjuriesResponse : BaseResponse
    {
        public GetPossibleInjuriesResponse() : base() { }

        /// <summary>
        /// No default is set, so it is null until the producer assigns it.
        /// </summary>
        [DataMember]
        public Injuries Injuries { get; set; }

        [DataMember]
        public GetInjuriesResponseCodes GetInjuriesResponseCodes { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Get Injuries Response Code: " + this.GetInjuriesResponseCodes.ToString() + System.Environment.NewLine;
        }
    }
}
