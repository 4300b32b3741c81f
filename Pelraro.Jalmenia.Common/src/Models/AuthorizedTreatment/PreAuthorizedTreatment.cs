/*
 * Links a claim number to a nullable pre-authorization expiry date.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.AuthorizedTreatment
{
    public class PreAuthorizedTreatment
    {
        public string ClaimNumber { get; set; }
        public DateTime? PreAuthExpiration { get; set; }
    }
}
