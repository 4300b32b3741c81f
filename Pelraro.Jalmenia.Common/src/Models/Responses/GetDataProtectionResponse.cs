/*
 * Carries data protection information with the operation's result code, and GetFormattedResponse
 * logs only the code.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.DataProtection;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    /// <summary>
    /// The DataProtection property's type is namespace-qualified because the bare name resolves to
    /// the enclosing Models.DataProtection namespace rather than to the class.
    /// </summary>
    public class GetDataProtectionResponse : BaseResponse
    {
        /// <summary>
        /// The data protection information
        /// </summary>
        [DataMember]
        public DataProtection.DataProtection DataProtection { get; set; }

        /// <summary>
        /// The response code of the GetDataProtectionOperation
        /// </summary>
        [DataMember]
        public DataProtectionResponseCodes DataProtectionResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            // Only the code appears in the output; no data protection details are written.
            return string.Empty + "Data Protection Form Response Code: " + this.DataProtectionResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
