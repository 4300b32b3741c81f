/*
 * Aggregates every section of one injury report under InjuryReportTransactionNumber. Employer info
 * and specific injuries are lists; each other section is a single object. Each section type also
 * carries its own TransactionNumber.
 */
using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReport
    {
        public Guid InjuryReportTransactionNumber { get; set; }
        public InjuryReportMaster InjuryReportMaster { get; set; }
        public InjuryReportData InjuryReportData { get; set; }
        public List<InjuryReportEmployerInfo> InjuryReportEmployerInfo { get; set; }
        public InjuryReportInjuryDetail InjuryReportInjuryDetail { get; set; }
        public List<InjuryReportSpecificInjury> InjuryReportSpecificInjuries { get; set; }
        public InjuryReportReturnToWork InjuryReportReturnToWork { get; set; }
        public InjuryReportEmploymentDetails InjuryReportEmploymentDetails { get; set; }
    }
}
