using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base
{
    /// <summary>
    /// Base class to implement ClientPhoneRequest and ClientPhoneResponse
    /// </summary>
    [DataContract]
    [KnownType(typeof(ClientPhoneRequest))]
    [KnownType(typeof(ClientPhoneResponse))]
    [Serializable]
    public class ClientPhone
    {
    }
}
