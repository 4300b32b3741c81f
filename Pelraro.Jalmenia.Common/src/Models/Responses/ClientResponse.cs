/*
 * Reports a client operation through a single result code, which GetFormattedResponse writes as
 * one labelled line ending in Environment.NewLine.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class ClientResponse : BaseResponse
    {
        public ClientResponse() : base() { }

        /// <summary>
        /// An unset code holds the enum's zero value, not null.
        /// </summary>
        [DataMember]
        public ClientResponseCodes ClientResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Client Response Code: " + this.ClientResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
