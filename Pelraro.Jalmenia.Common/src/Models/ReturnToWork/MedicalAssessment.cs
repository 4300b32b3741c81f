/*
 * Plain model of a practitioner's medical assessment: who submitted it, when it was submitted, and
 * a list of work capabilities.
 */
using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.ReturnToWork
{
    public class MedicalAssessment
    {
        public string ReportTransactionId { get; set; }

        public string UserId { get; set; }

        public string PractitionerFirstName { get; set; }

        public string PractitionerLastName { get; set; }

        public string PractitionerOrganizationName { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime SubmittedTimestamp { get; set; }

        public List<WorkCapability> WorkCapabilities { get; set; }
    }
}
