/*
 * Employment facts for a report: self-employment and coverage flags, return date, and pay before
 * and after the accident as nullable rate and hours with a text pay period.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportEmploymentDetails
    {
        public Guid TransactionNumber { get; set; }
        public bool? IsSelfEmployed { get; set; }
        public bool? HasPersonalCoverage { get; set; }
        public DateTime? ReturnToWorkDate { get; set; }
        public decimal? RateOfPayBeforeAccident { get; set; }
        public decimal? HoursPerWeekBeforeAccident { get; set; }
        public string PayPeriodBeforeAccident { get; set; }
        public decimal? RateOfPayAfterAccident { get; set; }
        public decimal? HoursPerWeekAfterAccident { get; set; }
        public string PayPeriodAfterAccident { get; set; }
        /// <summary>
        /// Held as text; DataTransformationHelper.PrepSIN spaces a nine-character value as 3-3-3.
        /// </summary>
        public string SocialInsuranceNumber { get; set; }
        public string Occupation { get; set; }
    }
}
