/*
 * Carries a client address result: an Address model, which stays null unless set, and a result
 * code that GetFormattedResponse renders as one labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Profile;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class ClientAddressResponse : BaseResponse
    {
        public ClientAddressResponse() : base() { }
        
        [DataMember]
        public ClientAddressResponseCodes ClientAddressResponseCode { get; set; }

        [DataMember]
        public Address Address { get; set; } = null;

        /// <summary>
        /// Only the code is logged, and no address details reach this text.
        /// </summary>
        public override string GetFormattedResponse()
        {
            return string.Empty + "Client Address Response Code: " + this.ClientAddressResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
