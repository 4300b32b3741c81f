/*
 * Carries sign-up data: a password, an e-mail, a terms-agreement flag and the profile fields of
 * UserAccountDetail, without the UserID or audit stamps. No checks run here;
 * DataFormatValidationHelper has validators for password, e-mail and phone.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.UserAccountModels
{
    public class UserAccountInput
    {
       
        public string Password { get; set; }
        public string Email { get; set; }
        public bool AgreedToTerms { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        public DateTime? BirthDate { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneNumberExtension { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
    }
}
