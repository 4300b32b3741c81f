/*
 * Data contract response for a submit call; its only serialized member is the Success flag, which
 * is false by default.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Responses
{
    [DataContract]
    public class SubmitDirectDepositInformationResponse : SubmitDirectDepositInformation
    {

        [DataMember]
        public bool Success { get; set; }
    }
}
