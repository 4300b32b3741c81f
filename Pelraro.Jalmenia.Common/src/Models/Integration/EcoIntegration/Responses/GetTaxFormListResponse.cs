/*
 * Response contract returning T5TaxForm entries for the claim numbers in GetTaxFormListRequest,
 * plus a Success flag; the list is null unless assigned.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    [System.Runtime.Serialization.DataContract]
    public class GetTaxFormListResponse : GetTaxFormList
    {
        [System.Runtime.Serialization.DataMember]
        public List<T5TaxForm> T5TaxForms { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool Success { get; set; }
    }
}
