/*
 * Outcome of verifying an unverified user, carried as one nested code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class RegistrationVerifyUnverifiedUserResponse : BaseResponse
    {

        public RegistrationVerifyUnverifiedUserResponseCode VerifyUnverifiedUserResponseCode { get; set; }

        public enum RegistrationVerifyUnverifiedUserResponseCode
        {
            /// <summary>
            /// AccountIsVerified is zero, so a new response reports it until a code is set; Error
            /// is seven and Ok comes last at eight.
            /// </summary>
            AccountIsVerified,
            InvalidOrMissingUserAccountDetail,
            RegisteredUserAlreadyExists,
            UnableToVerifyUser,
            UnableToVerifyUser_UserDoesNotExist,
            UnableToVerify_VerifiedUserAlreadyExists,
            VerificationAttempts_Exceeds_MaxAttempts,
            Error,

            Ok
        }
    }
}
