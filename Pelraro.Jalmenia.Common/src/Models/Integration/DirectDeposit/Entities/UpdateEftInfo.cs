/*
 * Carries a vendor id, an EftIndicator on/off flag, a group reference code and a last-update value
 * stored as a string.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Entities
{
    public class UpdateEftInfo
    {
        public string VendorId { get; set; }
        public bool EftIndicator { get; set; }

        public string GroupReferenceCode { get; set; }

        public string LastUpdate { get; set; }
    }
}
