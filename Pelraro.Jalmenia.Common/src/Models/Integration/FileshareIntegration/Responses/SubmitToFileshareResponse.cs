/*
 * Fileshare response reporting only a Success flag; no stored path is returned.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.FileshareIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.FileshareIntegration.Responses
{
    [DataContract]
    public class SubmitToFileshareResponse : SubmitToFileshare
    {
        [DataMember]
        public bool Success { get; set; }
    }
}
