/*
 * Scan request carrying the file bytes and its Name together with the caller's user id, IP
 * address, session id and connector id.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.ExternalFileScan.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.ExternalFileScan.Requests
{
    public class ScanFileForVirusesRequest : ScanFileForViruses
    {
        /// <summary>
        /// The file travels as one byte array, so its size adds directly to the message size.
        /// </summary>
        [DataMember]
        public byte[] File { get; set; }
        [DataMember]
        public string UserId { get; set; }
        [DataMember]
        public string IpAddress { get; set; }
        [DataMember]
        public string SessionId { get; set; }
        [DataMember]
        public string GlobalConnectorId { get; set; }
        [DataMember]
        public string Name { get; set; }
    }
}
