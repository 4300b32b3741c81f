/*
 * Header row of an injury report: ids, claim number, ResumeAt marker, accident date,
 * outside-Alberta flags, and nullable submission and save dates.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportMaster
    {
        public Guid TransactionNumber { get; set; }
        public int InjuryReportId { get; set; }
        public Guid UserId { get; set; }
        public string ClaimNumber { get; set; }
        public string ResumeAt { get; set; }
        public DateTime? AccidentDate { get; set; }
        public bool? IsAccidentOutsideOfAlberta { get; set; }
        public bool? LivesOutsideOfAlberta { get; set; }
        public DateTime? ReportSubmitted { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null, unlike the
        /// nullable dates above.
        /// </summary>
        public DateTime CreateTimestamp { get; set; }
        public string CreateId { get; set; }
        public DateTime LastUpdateTimestamp { get; set; }
        public string LastUpdateId { get; set; }
        public DateTime? SavedToEco { get; set; }
        public DateTime? SavedToClaimRecords { get; set; }
        public string AdditionalComments { get; set; }
        public string InjuryDetailInformation { get; set; }
    }
}
