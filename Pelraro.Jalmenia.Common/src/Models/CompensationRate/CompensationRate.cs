/*
 * One benefit rate for a claim: id, sequence number, code, decimal amount and yearly gross,
 * maximum-compensation flag, effective date and employment status.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.CompensationRate
{
    public class CompensationRate
    {
        public string BenefitRateId { get; set; }
        public int BenefitRateSequenceNumber { get; set; }
        public string ClaimId { get; set; }
        public string BenefitRateCode { get; set; }
        public decimal BenefitRateAmount { get; set; }
        public decimal YearlyGrossAmount { get; set; }
        public bool MaxCompensationInd { get; set; }
        public DateTime BenefitRateEffectiveDate { get; set; }
        public string EmploymentStatus { get; set; }
    }
}
