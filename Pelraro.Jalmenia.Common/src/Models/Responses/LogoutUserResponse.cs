/*
 * Reports a logout through one result code, which GetFormattedResponse writes as a labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class LogoutUserResponse : BaseResponse
    {
        public LogoutUserResponse() : base() { }

        [DataMember]
        public LogoutUserResponseCodes LogoutUserResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            // DeleteAccountResponse writes this same label text.
            return string.Empty + "Logout User Response Code: " + this.LogoutUserResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
