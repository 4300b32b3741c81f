/*
 * Carries one Document model from the Crws models together with a result code, which
 * GetFormattedResponse writes as one labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Crws;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetDocumentResponse : BaseResponse
    {
        /// <summary>
        /// No initializer or constructor sets it, so it stays null until assigned.
        /// </summary>
        [DataMember]
        public Document Document { get; set; }

        [DataMember]
        public GetDocumentResponseCodes GetDocumentResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Get Document Response Code: " + this.GetDocumentResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
