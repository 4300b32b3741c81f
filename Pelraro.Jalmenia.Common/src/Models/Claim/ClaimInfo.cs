/*
 * Summary of one claim: ids, number, status and date, organization contact, employer and phone,
 * decision, client and user ids, active treatment plan count, primary-claim and compensation-rate
 * flags, and an optional rate record.
 */
using System;
using Pelraro.Jalmenia.Common.Models.CompensationRate;

namespace Pelraro.Jalmenia.Common.Models.Claim
{
    public class ClaimInfo
    {
        public Guid Id { get; set; }
        public string ClaimId { get; set; }
        public string ClaimNumber { get; set; }
        public string ClaimStatus { get; set; }
        public DateTime Date { get; set; }
        public string OrganizationFirstName { get; set; }
        public string OrganizationLastName { get; set; }
        public string PhoneNumber { get; set; }
        public string OrganizationEntityId { get; set; }
        public string UserId { get; set; }
        public string Employer { get; set; }
        public string Decision { get; set; }
        public string ClientId { get; set; }
        public DateTime CreateTimestamp { get; set; }
        public string EmployerPhone { get; set; }
        public int ActiveTreatmentPlanCount { get; set; }
        public bool IsPrimaryClaim { get; set; }
        public bool HasCompensationRate { get; set; }
        public string InjuredWorkerIdNumber { get; set; }
        /// <summary>
        /// Fully qualified because the imported namespace shares the class's name, so a bare
        /// CompensationRate here would resolve to the namespace.
        /// </summary>
        public Pelraro.Jalmenia.Common.Models.CompensationRate.CompensationRate CompensationRate { get; set; }
    }
}
