/*
 * Logout outcome carried in one nested code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class LogoutUserResponse : BaseResponse
    {
        public LogoutUserResponseCodes LogoutUserResponseCode { get; set; }

        public enum LogoutUserResponseCodes
        {
            /// <summary>
            /// Zero here is IsNotLoggedOutUser, so an unset code reads that way; Ok comes last at
            /// four.
            /// </summary>
            IsNotLoggedOutUser,
            IsLoggedOutUser,
            LoggedOut,
            Error,
            Ok
        }
    }
}
