namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Check if user required to accept terms and conditions.
    /// </summary>
    public class AccountIsTacAcceptanceRequiredResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether if user needs to accept tac
        /// </summary>
        public bool RequireTacAcceptance { get; set; }
    }
}
