/*
 * Record of a request to reprint a tax form for a user, claim and tax year, with the request time
 * and create and update audit stamps.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.TaxForm
{
    public class TaxFormReprint
    {
        public string TaxFormId { get; set; }
        public string UserId { get; set; }
        public string ClaimNumber { get; set; }
        public string TaxYear { get; set; }
        public DateTime ReprintRequestTimestamp { get; set; }
        public DateTime LastUpdateTimestamp { get; set; }
        public string LastUpdateId { get; set; }
        public DateTime CreatedTimestamp { get; set; }
        public string CreatedId { get; set; }
    }
}
