/*
 * One injury entry numbered by InjurySequenceNumber; its side, part and nature codes correspond to
 * PrepInjury's three inputs.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportSpecificInjury
    {
        public Guid TransactionNumber { get; set; }
        public int InjurySequenceNumber { get; set; }
        public string SpecificPartOfBodyCode { get; set; }
        public string SpecificSideOfBodyCode { get; set; }
        public string SpecificNatureOfInjuryCode { get; set; }
    }
}
