/*
 * Data-contract request pairing a user id with bank details. Both members are marked DataMember
 * for DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.DirectDeposit
{
    [Serializable()]
    [DataContract]
    public class SubmitDirectDepositRequest
    {
        [DataMember]
        public string UserId { get; set; }
        [DataMember]
        public DirectDepositInformation DirectDepositInformation { get; set; }
    }
}
