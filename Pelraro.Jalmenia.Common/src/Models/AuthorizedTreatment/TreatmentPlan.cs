/*
 * One treatment plan on a claim: benefit id, treatment type and code, decision, provider,
 * assessment and end dates. Status is typed by TreatmentPlanStatus from the data-access codes
 * namespace.
 */
using System;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;

namespace Pelraro.Jalmenia.Common.Models.AuthorizedTreatment
{
    public class TreatmentPlan
    {
        public string BenefitId { get; set; }
        public string TreatmentType { get; set; }
        public string ClaimNumber { get; set; }
        public string TreatmentTypeCode { get; set; }
        public string Decision { get; set; }
        public TreatmentPlanStatus Status { get; set; }
        public string ProviderName { get; set; }
        public DateTime? DateOfAssessment { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
