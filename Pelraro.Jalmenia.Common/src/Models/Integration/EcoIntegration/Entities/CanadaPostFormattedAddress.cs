/*
 * Holds up to four formatted address lines and is carried by Address next to
 * CanadianAddressValidation.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class CanadaPostFormattedAddress
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Line3 { get; set; }
        public string Line4 { get; set; }
    }
}
