namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// T5 Tax Form.
    /// </summary>
    public class TaxFormDetails
    {
        /// <summary>
        /// Taxyear.
        /// </summary>
        public string TaxYear { get; set; }

        /// <summary>
        /// Reprint Requested.
        /// </summary>
        public bool IsReprintRequested { get; set; }
    }
}
