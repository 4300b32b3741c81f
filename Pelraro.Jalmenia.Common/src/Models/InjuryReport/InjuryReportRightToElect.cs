/*
 * Right-to-elect form data for a claim: ids, FormType, signature bytes, accident address, nullable
 * save dates and audit fields. Its CreateTimestamp is nullable, unlike InjuryReportMaster's.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportRightToElect
    {
        public string RightToElectId { get; set; }
        public string ClaimNumber { get; set; }
        public FormType FormType { get; set; }
        public Guid UserId { get; set; }
        public Guid TransactionNumber { get; set; }
        public byte[] SignatureChar { get; set; }
        /// <summary>
        /// These five address parts match PrepAddress's parameters in order; country code and text
        /// fall outside it.
        /// </summary>
        public string AccidentAddressLine1Txt { get; set; }
        public string AccidentAddressLine2Txt { get; set; }
        public string AccidentCityTxt { get; set; }
        public string AccidentProvinceCd { get; set; }
        public string AccidentPostalCodeTxt { get; set; }
        public string AccidentCountryCd { get; set; }
        public string AccidentCountryTxt { get; set; }
        public DateTime? SavedToClaimRecordsDate { get; set; }
        public DateTime? SavedToCaptivaDate { get; set; }
        public DateTime? CreateTimestamp { get; set; }
        public string CreateId { get; set; }
        public DateTime? LastUpdateTimestamp { get; set; }
        public string LastUpdateId { get; set; }
    }
}
