namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response object for requesting if password update is required.
    /// </summary>
    public class AccountIsPasswordUpdateRequiredResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether a password update is required.
        /// </summary>
        public bool RequirePasswordUpdate { get; set; }
    }
}
