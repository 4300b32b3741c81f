/*
 * Injury answers for a report: treatment flag with details, mental-health concern and
 * motor-vehicle flags, all nullable.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportInjuryDetail
    {
        public Guid TransactionNumber { get; set; }
        public bool? IsReceivingTreatment { get; set; }
        public string TreatmentDetails { get; set; }
        public bool? HasMentalHealthConcern { get; set; }
        public bool? IsMotorVehicleAccident { get; set; }
    }
}
