using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// UserProfile entity consists of base user account properties along with additional properties.
    /// </summary>
    public class UserProfile : UserAccount
    {
        /// <summary>
        /// Gets or sets user profile object id.
        /// </summary>
        public string UserProfileId { get; set; }

        /// <summary>
        /// Gets or sets user email address.
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets first name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets mailing address.
        /// </summary>
        public string MailingAddress { get; set; }

        /// <summary>
        /// Gets or sets the telephone number.
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets telephone number extension.
        /// </summary>
        public string PhoneNumberExtension { get; set; }

        /// <summary>
        /// Gets or sets gender.
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// Gets or sets birth date.
        /// </summary>
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Gets fullname to display on app
        /// </summary>
        public string DisplayFullName { get; set; }

        /// <summary>
        /// Gets or sets list of user phones
        /// </summary>
        public List<Phone> Phones { get; set; }

        /// <summary>
        /// Gets or sets user address.
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// Gets or sets Sin
        /// </summary>
        public string Sin { get; set; }
    }
}
