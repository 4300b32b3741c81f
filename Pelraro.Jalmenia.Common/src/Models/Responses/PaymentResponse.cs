/*
 * Carries a list of payments with a payment result code, and GetFormattedResponse logs only the
 * code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Payment;
namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class PaymentResponse : BaseResponse
    {
        public PaymentResponse() : base() { }

        [DataMember]
        public PaymentResponseCodes PaymentResponseCode { get; set; }

        /// <summary>
        /// Qualified as Payment.Payment because the bare name resolves to the Models.Payment
        /// namespace; it stays null unless assigned.
        /// </summary>
        [DataMember]
        public List<Payment.Payment> Payments { get; set; } = null;

        public override string GetFormattedResponse()
        {
            return string.Empty + "Payment Response Code: " + this.PaymentResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
