/*
 * Return-to-work answers: nullable flags for returned, missed work and partial pay, text codes for
 * expected return and duties, and the first missed date.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportReturnToWork
    {
        public Guid TransactionNumber { get; set; }
        public bool? HasReturnedToWork { get; set; }
        public string ExpectedReturnCode { get; set; }
        public bool? HasMissedWorkBeyondAccident { get; set; }
        public string CurrentWorkDutiesCode { get; set; }
        public bool? IsOnPartialPay { get; set; }
        public DateTime? FirstMissedWorkDate { get; set; }
    }
}
