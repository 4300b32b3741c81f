using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Medical Assessment Model
    /// </summary>
    public class MedicalAssessment
    {

        /// <summary>
        /// Practitioner First Name 
        /// </summary>
        public string PractitionerFirstName { get; set; }

        /// <summary>
        /// Practitioner Last Name
        /// </summary>
        public string PractitionerLastName { get; set; }

        /// <summary>
        /// Practitioner Organization Name
        /// </summary>
        public string PractitionerOrganizationName { get; set; }

        /// <summary>
        /// Submitted TimeStamp
        /// </summary>
        public DateTime SubmittedTimestamp { get; set; }

        /// <summary>
        /// Work Capabilities
        /// </summary>
        public List<WorkCapability> WorkCapabilities { get; set; }
    }
}
