/*
 * Response contract with one flag, named isEcoAvailable in lower camel case, that reports
 * availability and is false when unset.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    [System.Runtime.Serialization.DataContract]
    public class IsEcoAvailableResponse : IsEcoAvailable
    {
        [System.Runtime.Serialization.DataMember]
        public bool isEcoAvailable { get; set; }
    }
}
