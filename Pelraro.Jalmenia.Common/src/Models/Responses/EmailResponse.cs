/*
 * Reports an email operation through one result code, which GetFormattedResponse writes as a
 * labelled line ending in Environment.NewLine.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class EmailResponse : BaseResponse
    {
        public EmailResponse() : base() { }

        /// <summary>
        /// When left unset, it holds the enum's zero value.
        /// </summary>
        [DataMember]
        public EmailResponseCodes EmailResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Email Response Code: " + this.EmailResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
