/*
 * Request body asking for the tax forms of one claim by claim number.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class SerializableRequestGetTaxFormListRequest
    {
        public string ClaimNumber { get; set; }

    }
}
