/*
 * Serializable payment record implementing IPayment, with the claim, description, status, issue
 * date, covered period from FromDate to ToDate, and transaction references.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Payment
{
    [Serializable]
    [DataContract]
    public class Payment : IPayment
    {
        [DataMember]
        public string ClaimNumber { get; set; }

        [DataMember]
        public string PaymentDescription { get; set; }

        [DataMember]
        public DateTime IssuedDate { get; set; }

        [DataMember]
        public string PaymentStatus { get; set; }

        /// <summary>
        /// This is a list, so one payment can map to several reference numbers.
        /// </summary>
        [DataMember]
        public List<string> TransactionReferenceNumber { get; set; }

        /// <summary>
        /// Nullable, so a missing amount stays distinct from zero.
        /// </summary>
        [DataMember]
        public decimal? PaymentAmount { get; set; }

        [DataMember]
        public DateTime FromDate { get; set; }

        [DataMember]
        public DateTime ToDate { get; set; }
    }
}
