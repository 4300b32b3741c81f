namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// AccountUpdatePasswordResponse object, Contains a response codes and status calling AccountUpdatePassword service.
    /// </summary>
    public class AccountUpdatePasswordResponse : BaseResponse
    {
        /// <summary>
        /// AccountUpdatePasswordResponse codes.
        /// Response code must always check when user tried to update password
        /// </summary>
        public enum AccountUpdatePasswordResponseCode
        {
            /// <summary>
            /// Zero value, so an unset code means no error; it is also checked apart from the base
            /// ResponseCode.
            /// </summary>
            NoError,

            /// <summary>
            /// Represents unknown error while updating the password of the user.
            /// </summary>
            UnkonwnError,

            /// <summary>
            /// Represents invalid password error while updating the password of the user.
            /// </summary>
            InvalidPassword
        }

        /// <summary>
        /// Gets or sets account service update password response codes.
        /// </summary>
        public AccountUpdatePasswordResponseCode UpdatePasswordResponseCode { get; set; }
    }
}
