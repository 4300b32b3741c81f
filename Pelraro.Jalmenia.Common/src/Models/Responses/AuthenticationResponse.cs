/*
 * Carries the outcome of authentication-related operations (login, username and password updates,
 * and terms acceptance) along with the terms dates, the user id and the terms text. Each
 * operation's result code is nullable, so one response can report only the operations that ran.
 * GetFormattedResponse prints just the codes that are set.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class AuthenticationResponse : BaseResponse
    { 
        public AuthenticationResponse() : base() { }

        /// <summary>
        /// The date of when the user accepted the terms and conditions.  Null if not yet accepted.
        /// </summary>
        [DataMember]
        public DateTime? TermsAndConditionsAccepted { get; set; } = null;

        /// <summary>
        /// The last time the terms and the conditions were updated
        /// </summary>
        [DataMember]
        public DateTime? TermsAndConditionsLastUpdated { get; set; } = null;

        /// <summary>
        /// The unique identifier of the user
        /// </summary>
        [DataMember]
        public string UserID { get; set; } = null;

        /// <summary>
        /// Null means the login step reported no result, and the same holds for the three codes
        /// below; GetFormattedResponse skips any null code.
        /// </summary>
        [DataMember]
        public LoginResponseCodes? LoginResponseCode { get; set; } = null;

        [DataMember]
        public UpdateUsernameResponseCodes? UpdateUsernameResponseCode { get; set; } = null;

        [DataMember]
        public UpdatePasswordResponseCodes? UpdatePasswordResponseCode { get; set; } = null;

        [DataMember]
        public TermsAcceptedResponseCodes? TermsAcceptedResponseCode { get; set; } = null;

        [DataMember]
        public string TermsAndConditions { get; set; } = null;

        /// <summary>
        /// Held as a string rather than a bool, so its values are whatever text the producer
        /// writes, and GetFormattedResponse does not print it.
        /// </summary>
        [DataMember]
        public string PasswordExpired { get; set; } = null;

        /// <summary>
        /// Appends one line for each non-null code in a fixed order: login, password, username,
        /// then terms. For example, with LoginResponseCode and TermsAcceptedResponseCode set it
        /// returns two lines, and with no code set it returns an empty string.
        /// </summary>
        public override string GetFormattedResponse()
        {
            string result = string.Empty;

            if (LoginResponseCode != null)
            {
                result += "Login Response Code: " + this.LoginResponseCode.Value.ToString() + System.Environment.NewLine;
            }

            if (UpdatePasswordResponseCode != null)
            {
                result += "Update Password Response Code: " + this.UpdatePasswordResponseCode.Value.ToString() + System.Environment.NewLine;
            }

            if(UpdateUsernameResponseCode != null)
            {
                result += "Update Username Response Code: " + this.UpdateUsernameResponseCode.Value.ToString() + System.Environment.NewLine;
            }

            if (TermsAcceptedResponseCode != null)
            {
                result += "Terms and Conditions Response Code: " + this.TermsAcceptedResponseCode.Value.ToString() + System.Environment.NewLine;
            }

            return result;
        }
    }
}
