/*
 * Personal and contact details of the worker: ids, names, nullable birth date, gender, email, and
 * phone split into country code, number and extension, plus address parts.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportWorkerDetails
    {
        public Guid UserID { get; set; }
        public string NClientId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime? BirthDate { get; set; }
        public string Gender { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumberCountryCode { get; set; }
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
