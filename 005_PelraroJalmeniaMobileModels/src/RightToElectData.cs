namespace Pelraro.Jalmenia.Mobile.Models
{
    /// <summary>
    /// A worker's right to elect, as the app sends it: the claim it is made for and the worker's
    /// signature. Its member names are those of the API's RightToElect, which the server reads.
    /// </summary>
    public class RightToElectData
    {
        public string ClaimNumber { get; set; }

        /// <summary>
        /// The signature drawn on the signature page, as a PNG image.
        /// </summary>
        public byte[] SignatureChar { get; set; }
    }
}
