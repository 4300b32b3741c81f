/*
 * Profile record for an account keyed by a Guid UserID: name, birth date, gender, phone and
 * extension, postal address, and audit stamps. BirthDate and both timestamps are nullable, so an
 * unset value stays null rather than becoming DateTime.MinValue.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.UserAccountModels
{
    public class UserAccountDetail
    {
        public Guid UserID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime? BirthDate { get; set; }
        public string Gender { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneNumberExtension { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public DateTime? CreateTimestamp { get; set; }
        public string CreateId { get; set; }
        public DateTime? LastUpdateTimestamp { get; set; }
        public string LastUpdateId { get; set; }
    }
}
