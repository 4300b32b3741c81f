/*
 * Empty data contract base that, through KnownType, lets the serializer resolve ClientSINRequest
 * and ClientSINResponse where the base type is declared.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base
{
    [DataContract]
    [KnownType(typeof(ClientSINRequest))]
    [KnownType(typeof(ClientSINResponse))]
    [Serializable]
    public class ClientSIN
    {
    }
}
