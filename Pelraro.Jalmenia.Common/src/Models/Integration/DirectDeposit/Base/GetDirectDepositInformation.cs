/*
 * Empty data contract base that, through KnownType, lets the serializer resolve
 * GetDirectDepositInformationRequest and GetDirectDepositInformationResponse where the base type
 * is declared.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Base
{
    [DataContract]
    [KnownType(typeof(GetDirectDepositInformationRequest))]
    [KnownType(typeof(GetDirectDepositInformationResponse))]
    [Serializable]
    public class GetDirectDepositInformation
    {
    }
}
