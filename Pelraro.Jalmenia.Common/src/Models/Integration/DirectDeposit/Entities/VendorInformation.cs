/*
 * Vendor id paired with its update timestamp, which is kept as a string.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Entities
{
    public class VendorInformation
    {        
        public string VendorId { get; set; }
        public string UpdateTimestamp { get; set; }
    }
}
