/*
 * Outcome of checking registration credentials.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class RegistrationVerifyCredentialInfoResponse : BaseResponse
    {
        public RegistrationVerifyCredentialInfoResponseCode VerifyCredentialInfoResponseCode { get; set; }

        public enum RegistrationVerifyCredentialInfoResponseCode
        {
            /// <summary>
            /// NoError is zero and the default; InvalidInputError is two and UserIdAlreadyExist
            /// three.
            /// </summary>
            NoError,
            UnkonwnError,
            InvalidInputError,
            UserIdAlreadyExist
        }
    }
}
