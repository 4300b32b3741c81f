/*
 * Empty base contract for the virus scan call; KnownType attributes register the request and
 * response subtypes with DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.ExternalFileScan.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.ExternalFileScan.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.ExternalFileScan.Base
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(ScanFileForVirusesRequest))]
    [KnownType(typeof(ScanFileForVirusesResponse))]
    public class ScanFileForViruses
    {
    }
}
