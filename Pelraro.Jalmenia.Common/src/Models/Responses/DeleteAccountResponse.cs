/*
 * Reports the result of an account deletion as one code, which GetFormattedResponse logs as a
 * single line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class DeleteAccountResponse : BaseResponse
    {
        public DeleteAccountResponse() : base() { }

        [DataMember]
        public DeleteAccountResponseCodes DeleteAccountResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            // Writes the same label text as LogoutUserResponse, so a log search by label matches
            // both.
            return string.Empty + "Logout User Response Code: " + this.DeleteAccountResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
