/*
 * One employer on a report, numbered by EmployerSequenceNumber, with contact name, email, phone
 * split into country and number, and location.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportEmployerInfo
    {
        public Guid TransactionNumber { get; set; }
        public int EmployerSequenceNumber { get; set; }
        public string EmployerName { get; set; }
        public string EmployerContactName { get; set; }
        public string EmployerContactEmailAddress { get; set; }
        public string EmployerContactPhoneNumberCountry { get; set; }
        public string EmployerContactPhoneNumber { get; set; }
        public string EmployerLocation { get; set; }
    }
}
