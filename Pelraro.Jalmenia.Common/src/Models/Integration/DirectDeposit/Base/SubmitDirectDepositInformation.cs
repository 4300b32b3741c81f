/*
 * Empty data contract base that, through KnownType, lets the serializer resolve
 * SubmitDirectDepositInformationRequest and SubmitDirectDepositInformationResponse where the base
 * type is declared.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Base
{
    [DataContract]
    [KnownType(typeof(SubmitDirectDepositInformationRequest))]
    [KnownType(typeof(SubmitDirectDepositInformationResponse))]
    [Serializable]
    public class SubmitDirectDepositInformation
    {
    }
}
