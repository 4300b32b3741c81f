/*
 * Response contract for a T5 reprint that returns only a Success flag and not the form itself.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    [System.Runtime.Serialization.DataContract]
    public class ReprintT5TaxFormResponse : ReprintT5TaxForm
    {
        [System.Runtime.Serialization.DataMember]
        public bool Success { get; set; }
    }
}
