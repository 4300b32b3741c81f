namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Contains Validate Injury and Part of Body
    /// </summary>
    public class ValidateInjury
    {
        /// <summary>
        /// Gets or sets NatureofInjury.
        /// </summary>
        public string NatureOfInjury { get; set; }

        /// <summary>
        /// Gets or sets PartofBody.
        /// </summary>
        public string PartOfBody { get; set; }
    }
}
