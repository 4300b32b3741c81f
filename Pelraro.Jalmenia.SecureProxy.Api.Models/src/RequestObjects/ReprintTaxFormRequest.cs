/*
 * Request naming one claim and the tax years, as strings, whose forms should be reprinted.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects
{
    public class ReprintTaxFormRequest
    {
        public string ClaimNumber { get; set; }
        public List<string> TaxYears { get; set; }
    }
}
