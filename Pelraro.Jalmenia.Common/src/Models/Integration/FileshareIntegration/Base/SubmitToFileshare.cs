/*
 * Empty base contract for fileshare submission; KnownType attributes let DataContractSerializer
 * resolve the request and response subtypes where the base type is declared.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.FileshareIntegration.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.FileshareIntegration.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.FileshareIntegration.Base
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(SubmitToFileshareRequest))]
    [KnownType(typeof(SubmitToFileshareResponse))]
    public class SubmitToFileshare
    {
    }
}
