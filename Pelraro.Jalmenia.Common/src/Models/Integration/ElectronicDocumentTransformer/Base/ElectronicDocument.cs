/*
 * Empty base contract for the electronic document transformer; its KnownType attributes let
 * DataContractSerializer accept the request and response subtypes wherever ElectronicDocument is
 * the declared type.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.ElectronicDocumentTransformer.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.ElectronicDocumentTransformer.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.ElectronicDocumentTransformer.Base
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(ElectronicDocumentTransformerRequest))]
    [KnownType(typeof(ElectronicDocumentTransformerResponse))]
    public class ElectronicDocument
    {
    }
}
