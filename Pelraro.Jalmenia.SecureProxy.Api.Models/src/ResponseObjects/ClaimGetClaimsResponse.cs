namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Response object for getting claims.
    /// </summary>
    public class ClaimGetClaimsResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets list of claims.
        /// </summary>
        public Claims Claims { get; set; }
    }
}
