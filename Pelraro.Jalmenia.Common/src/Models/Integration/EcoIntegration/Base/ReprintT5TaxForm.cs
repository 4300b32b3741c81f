/*
 * Empty data contract base that, through KnownType, lets the serializer resolve
 * ReprintT5TaxFormRequest and ReprintT5TaxFormResponse where the base type is declared.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base
{
    [DataContract]
    [KnownType(typeof(ReprintT5TaxFormRequest))]
    [KnownType(typeof(ReprintT5TaxFormResponse))]
    [Serializable]
    public class ReprintT5TaxForm
    {
    }
}
