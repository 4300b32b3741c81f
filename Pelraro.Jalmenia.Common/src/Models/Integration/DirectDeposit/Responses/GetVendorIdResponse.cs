/*
 * Data contract response that returns the vendor found for a client as VendorInformation, which
 * stays null when not set.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Base;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Responses
{
    [DataContract]
    public class GetVendorIdResponse : GetVendorId
    {
        [DataMember]
        public VendorInformation VendorInformation { get; set; }
    }        
}
