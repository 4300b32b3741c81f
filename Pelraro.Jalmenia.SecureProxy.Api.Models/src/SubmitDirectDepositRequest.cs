namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// SubmitDirectDepositRequest model
    /// </summary>
    public class SubmitDirectDepositRequest
    {
        /// <summary>
        /// User Id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// DirectDepositInformation
        /// </summary>
        public DirectDepositInformation DirectDepositInformation { get; set; }
    }
}
