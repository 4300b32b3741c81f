/*
 * Outcome of submitting an unverified user, as one nested code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class RegistrationSubmitUnverifiedUserResponse : BaseResponse
    {
        public RegistrationSubmitUnverifiedUserResponseCode SubmitUnverifiedUserResponseCode { get; set; }

        public enum RegistrationSubmitUnverifiedUserResponseCode
        {
            /// <summary>
            /// NoError is zero and the default; UnkonwnError is one and UnableToAddUser three.
            /// </summary>
            NoError,
            UnkonwnError,
            InvalidOrMissingUserAccountDetail,
            UnableToAddUser
        }
    }
}
