using System;

namespace Pelraro.Jalmenia.Common.Models
{
    /// <summary>
    /// RegistrationInfo interface
    /// </summary>
    public interface IRegistrationInfo
    {
        /// <summary>
        /// Gets or sets the ClaimNumber
        /// </summary>
        string ClaimNumber { get; set; }

        /// <summary>
        /// Gets or sets the DateOfAccident
        /// </summary>
        DateTime? DateOfAccident { get; set; }

        /// <summary>
        /// Gets or sets the DateOfBirth
        /// </summary>
        DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets the IsInjuredWorker
        /// </summary>
        bool? IsInjuredWorker { get; set; }

        /// <summary>
        /// Gets or sets the Password
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Gets or sets the Email
        /// </summary>
        string Email { get; set; }

        /// <summary>
        /// Gets or sets the PhoneNumber
        /// </summary>
        string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the if new registered user accepted the term of use
        /// </summary>
        bool AgreedToTerms { get; set; }
    }
}
