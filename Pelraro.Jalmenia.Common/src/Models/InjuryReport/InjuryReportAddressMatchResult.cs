/*
 * Three nullable results for where the worker lives and when the report was submitted.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportAddressMatchResult
    {
        public bool? AddressLiveOutsideOfAlberta { get; set; }
        public bool? InjuryReportLiveOutsideOfAlberta { get; set; }
        public DateTime? InjuryReportSubmittedDateTime { get; set; }
    }
}
