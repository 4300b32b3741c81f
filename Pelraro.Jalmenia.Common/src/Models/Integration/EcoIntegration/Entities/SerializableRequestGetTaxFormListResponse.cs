/*
 * Tax form list response: the base status and error plus a list of T5TaxForm entries.
 */
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class SerializableRequestGetTaxFormListResponse : BaseEcoApiResponse
    {
        public List<T5TaxForm> T5TaxForms { get; set; }
    }
}
