/*
 * Outcome of checking claim details during registration.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class RegistrationVerifyClaimInfoResponse : BaseResponse
    {
        public RegistrationVerifyClaimInfoResponseCode VerifyClaimInfoResponseCode { get; set; }

        public enum RegistrationVerifyClaimInfoResponseCode
        {
            /// <summary>
            /// NoError is zero and the default; ClaimantAlreadyRegisteredError is three and
            /// RegistrationAttemptsExceeded four.
            /// </summary>
            NoError,
            UnkonwnError,
            InvalidInputError,
            ClaimantAlreadyRegisteredError,
            RegistrationAttemptsExceeded
        }
    }
}
