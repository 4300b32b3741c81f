/*
 * Fileshare submission request with a file name, raw file bytes, a target path, and source and
 * destination FileType values.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.FileshareIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.FileshareIntegration.Entities;
using static Pelraro.Jalmenia.Common.Models.Integration.FileshareIntegration.Entities.Codes;


namespace Pelraro.Jalmenia.Common.Models.Integration.FileshareIntegration.Requests
{
    [DataContract]
    public class SubmitToFileshareRequest : SubmitToFileshare
    {
        [DataMember]
        public string FileName { get; set; }
        [DataMember]
        public byte[] FileData { get; set; }
        [DataMember]
        public string FilePath { get; set; }
        /// <summary>
        /// An unset FileType field defaults to FileType.Default, value 0.
        /// </summary>
        [DataMember]
        public FileType SourceFiletype { get; set; }
        [DataMember]
        public FileType DestinationFiletype { get; set; }
    }
}
