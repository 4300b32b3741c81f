/*
 * Request contract naming the claims whose tax forms are wanted; GetTaxFormListResponse returns
 * them as a list of T5TaxForm.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    [System.Runtime.Serialization.DataContract]
    public class GetTaxFormListRequest : GetTaxFormList
    {
        [System.Runtime.Serialization.DataMember]
        public List<string> ClaimNumbers { get; set; }

    }
}
