namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// AcountForgotPasswordResponse  object, Contains a response codes and status calling AccountForgotPassword service.
    /// </summary>
    public class AccountForgotPasswordResponse : BaseResponse
    {
        /// <summary>
        /// AccountForgotPasswordResponse codes.
        /// Response code must always check when user tried for forgot password
        /// </summary>
        public enum AccountForgotPasswordResponseCode
        {
            /// <summary>
            /// NoError is value zero, so a default response reads as success until a code is set.
            /// </summary>
            NoError,
            UnkonwnError,
            InvalidUserNameOrPassword
        }

        /// <summary>
        /// Gets or sets account for got password response code.
        /// </summary>
        public AccountForgotPasswordResponseCode ForgotPasswordResponseCode { get; set; }
    }
}
