using System;


namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Claim entity consists of personal information(accident date, claim number etc), injury report
    /// </summary>
    public class Claim
    {
        /// <summary>
        /// Gets or sets accident claim number
        /// </summary>
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Gets or sets decision.
        /// </summary>
        public string Decision { get; set; }

        /// <summary>
        /// Gets or sets the claim date
        /// </summary>
        public DateTime AccidentDate { get; set; }

        /// <summary>
        /// Gets or sets case manager name responsible for claim
        /// </summary>
        public string PelraroContactName { get; set; }

        /// <summary>
        /// Gets or sets phone number of case manager.
        /// </summary>
        public string PelraroContactPhone { get; set; }

        /// <summary>
        /// Gets or sets claimant name
        /// </summary>
        public string Claimant { get; set; }

        /// <summary>
        /// Gets or sets employer/organization name of claimant
        /// </summary>
        public string Employer { get; set; }

        /// <summary>
        /// Gets or sets phone number of employer
        /// </summary>
        public string EmployerPhone { get; set; }

        /// <summary>
        /// Gets display name.
        /// </summary>
        public string DisplayName
        {
            // Derived on every read and never stored, so it always reflects the current claim
            // number and accident date.
            get
            {
                // Three spaces separate the parts; an accident date of 5 March 2021 on claim 123
                // gives "123   March 05, 2021". The format uses the current culture's month names.
                return this.ClaimNumber + "   " + this.AccidentDate.ToString("MMMM dd, yyyy");
            }
        }

        /// <summary>
        /// Gets or sets use this to get and set value for Active Treatment Plan Count
        /// </summary>
        public int ActiveTreatmentPlanCount { get; set; }

        /// <summary>
        /// Marks the claim the app treats as the worker's main claim when several are listed.
        /// </summary>
        public bool IsPrimaryClaim { get; set; }

        /// <summary>
        /// When false, the dashboard has no weekly rate to show for this claim.
        /// </summary>
        public bool HasCompensationRate { get; set; }
    }
}
