/*
 * Groups contact-us phone numbers for Edmonton, Calgary and toll-free Alberta and Canada lines,
 * separate tech support numbers, and an e-business support email address, all as plain strings.
 */
namespace Pelraro.ClientServices.Api.Models.Models
{
    public class PelraroContactDetails
    {
        public string EdmontonContactUsPhoneNumber { get; set; }
        public string CalgaryContactUsPhoneNumber { get; set; }
        public string TollFreeAlbertaContactUsPhoneNumber { get; set; }
        public string TollFreeCanadaContactUsPhoneNumber { get; set; }
        public string EdmontonTechSupportPhoneNumber { get; set; }
        public string TollFreeAlbertaTechSupportPhoneNumber { get; set; }
        public string TollFreeCanadaTechSupportPhoneNumber { get; set; }
        public string EBusinessSupportEmail { get; set; }
    }
}
