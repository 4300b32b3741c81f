namespace Pelraro.Jalmenia.Mobile.Models
{
    /// <summary>
    /// A worker's right to elect, as the app sends it: the claim it is made for (from a notification)
    /// or the form and its accident location (from the Forms page), and the worker's signature. Its
    /// member names are those of the API's RightToElect, which the server reads, and Form.
    /// </summary>
    public class RightToElectData
    {
        public string ClaimNumber { get; set; }

        /// <summary>
        /// The signature drawn on the signature page, as a PNG image.
        /// </summary>
        public byte[] SignatureChar { get; set; }

        /// <summary>
        /// The form opened from the Forms page (C1040 or C169); null for an election from a notification.
        /// </summary>
        public string Form { get; set; }

        public string AccidentAddressLine1Txt { get; set; }

        public string AccidentAddressLine2Txt { get; set; }

        public string AccidentCityTxt { get; set; }

        public string AccidentProvinceCd { get; set; }

        public string AccidentPostalCodeTxt { get; set; }

        public string AccidentCountryCd { get; set; }
    }
}
