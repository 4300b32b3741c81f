/*
 * Response contract for appending an injury description, sharing the AppendInjuryDescription base
 * with the request and reporting a Success flag.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    [System.Runtime.Serialization.DataContract]
    public class AppendInjuryDescriptionResponse : AppendInjuryDescription
    {
        [System.Runtime.Serialization.DataMember]
        public bool Success { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool Message { get; set; }
    }
}
