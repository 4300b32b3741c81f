namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response object for account service update user name.
    /// </summary>
   public class AccountUpdateUserNameResponse : BaseResponse
    {
        /// <summary>
        /// User name update codes for account service update user name.
        /// </summary>
        public enum AccountUpdateUserNameResponseCode
        {
            /// <summary>
            /// No error code.
            /// </summary>
            NoError,

            /// <summary>
            /// Unknown error code.
            /// </summary>
            UnkonwnError,

            /// <summary>
            /// Error code when invalid user name /password provided while updating the user name.
            /// </summary>
            InvalidUserNameOrPassword,

            /// <summary>
            /// Error code if the new user name is invalid.
            /// </summary>
            InvalidNewUserName
        }
        /// <summary>
        /// Gets or sets update username response codes.
        /// </summary>
        public AccountUpdateUserNameResponseCode UpdateUserNameResponseCode { get; set; }
    }
}
