/*
 * Scan response with a single Success flag; no scan details or findings come back.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.ExternalFileScan.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.ExternalFileScan.Responses
{
    public class ScanFileForVirusesResponse : ScanFileForViruses
    {
        [DataMember]
        public bool Success { get; set; }
    }
}
