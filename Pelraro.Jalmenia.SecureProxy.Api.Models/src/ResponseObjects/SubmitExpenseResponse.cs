/*
 * Expense submission result: per-payment detail responses and a code.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class SubmitExpenseResponse : BaseResponse
    {
        public List<PaymentDetailResponse> PaymentDetailResponses { get; set; }

        public SubmitExpenseResponseCodes SubmitExpenseResponseCode { get; set; }

        public enum SubmitExpenseResponseCodes
        {
            /// <summary>
            /// Ok is zero; the same names and numbers appear in the recent-expense response enum, a
            /// separate type.
            /// </summary>
            Ok,
            SubmitExpenseUnavailableForUnverifiedUser,
            Error
        }
    }
}
