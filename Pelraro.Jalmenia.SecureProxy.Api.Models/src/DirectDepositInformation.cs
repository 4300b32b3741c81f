namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Direct Deposit Information
    /// </summary>
    public class DirectDepositInformation
    {
        /// <summary>
        /// Transit number
        /// </summary>
        public string TransitNumber { get; set; }
        /// <summary>
        /// Institution number
        /// </summary>
        public string InstitutionNumber { get; set; }
        /// <summary>
        /// Account number
        /// </summary>
        public string AccountNumber { get; set; }
    }
}
