/*
 * Request contract carrying one T5TaxForm, the same entity type that GetTaxFormListResponse
 * returns in its list.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    [System.Runtime.Serialization.DataContract]
    public class ReprintT5TaxFormRequest : ReprintT5TaxForm
    {
        [System.Runtime.Serialization.DataMember]
        public T5TaxForm T5TaxForm { get; set; }
    }
}
