/*
 * Data contract request that submits bank details, serializing the client id, the vendor
 * information and the direct deposit information. There is no constructor, so both nested objects
 * stay null until the caller sets them.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Base;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Requests
{
    [DataContract]
    public class SubmitDirectDepositInformationRequest : SubmitDirectDepositInformation
    {
        [DataMember]
        public string ClientId { get; set; }

        [DataMember]
        public VendorInformation VendorInformation { get; set; }

        [DataMember]
        public DirectDepositInformation DirectDepositInformation { get; set; }
    }
}
