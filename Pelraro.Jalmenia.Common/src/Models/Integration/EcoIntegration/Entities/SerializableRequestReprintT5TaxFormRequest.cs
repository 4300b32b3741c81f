/*
 * Request body to reprint a T5 tax form, identified by claim number together with status and type
 * strings.
 */
using System;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class SerializableRequestReprintT5TaxFormRequest
    {
        public string ClaimNumber { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
    }
}
