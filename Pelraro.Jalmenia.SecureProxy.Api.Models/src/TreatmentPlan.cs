using System;




namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Treatment plan entity.
    /// </summary>
    public class TreatmentPlan
    {
        /// <summary>
        /// Gets or sets benefit id.
        /// </summary>
        public string BenefitId { get; set; }

        /// <summary>
        /// Gets or sets Treatment type.
        /// </summary>
        public string TreatmentType { get; set; }

        /// <summary>
        /// Gets or sets claim number for mapping to a claim of a worker.
        /// </summary>
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Gets or sets status.
        /// </summary>
        public TreatmentPlanStatus Status { get; set; }

        /// <summary>
        /// Gets or sets provider name.
        /// </summary>
        public string ProviderName { get; set; }

        /// <summary>
        /// Gets or sets a date of assessment.
        /// </summary>
        public DateTime? DateOfAssessment { get; set; }

        /// <summary>
        /// Gets or sets end date.
        /// </summary>
        public DateTime? EndDate { get; set; }
    }
}
