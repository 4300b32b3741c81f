using System;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Verify unverified registration request.
    /// </summary>
    public class VerifyUnverifiedRegistration
    {
        /// <summary>
        /// Gets or sets claim number of accident
        /// </summary>
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Gets or sets date of accident
        /// </summary>
        public DateTime DateOfAccident { get; set; }

        /// <summary>
        /// Gets or sets date of birth.
        /// </summary>
        public DateTime DateOfBirth { get; set; }
    }
}
