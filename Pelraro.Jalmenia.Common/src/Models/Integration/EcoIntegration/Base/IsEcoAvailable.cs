/*
 * Empty data contract base that registers only IsEcoAvailableResponse as a known type; no request
 * type is listed.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base
{
    [DataContract]
    [KnownType(typeof(IsEcoAvailableResponse))]
    [Serializable]
    public class IsEcoAvailable
    {
    }
}
