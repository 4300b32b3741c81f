namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Record the worker's decision to opt for own physician, prior to a decision to split claim costs with own employer.
    /// </summary>
    public class RightToElect
    {
        /// <summary>
        /// Accident location is sent as separate text fields, and province and country as codes.
        /// </summary>
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Captured signature, sent as raw bytes.
        /// </summary>
        public byte[] SignatureChar { get; set; }

        public string AccidentAddressLine1Txt { get; set; }

        public string AccidentAddressLine2Txt { get; set; }

        public string AccidentCityTxt { get; set; }

        public string AccidentProvinceCd { get; set; }

        public string AccidentPostalCodeTxt { get; set; }

        public string AccidentCountryCd { get; set; }
    }
}
