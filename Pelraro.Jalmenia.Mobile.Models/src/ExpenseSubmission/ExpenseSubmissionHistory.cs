/*
 * Extends the expense history DTO with a heading and a payment-issued flag, both recomputed from
 * its fields on every read; ExpenseSubmissionHistoryFromDto copies a DTO into this type so the
 * extra properties are available.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission
{
    public class ExpenseSubmissionHistory : ExpenseHistory
    {
        /// <summary>
        /// True only when PaymentStatus is "issued" in any letter case; null or empty gives false.
        /// </summary>
        public bool HasPaymentIssued => VerifyPaymentStatus(base.PaymentStatus);
        public string ExpenseHeading => SetExpenseHeading(base.ExpenseType, base.ClaimNumber);

        public static ExpenseSubmissionHistory ExpenseSubmissionHistoryFromDto(ExpenseHistory dto)
        {
            return new ExpenseSubmissionHistory()
            {
                ExpenseId = dto.ExpenseId,
                ExpenseType = dto.ExpenseType,
                ExpenseDate = dto.ExpenseDate.Date,
                UserId = dto.UserId,
                ClientId = dto.ClientId,
                ClaimNumber = dto.ClaimNumber,
                ExpenseAmount = dto.ExpenseAmount,
                SubmittedOn = dto.SubmittedOn.Date,
                PaymentStatus = dto.PaymentStatus
            };
        }

        private static bool VerifyPaymentStatus(string paymentStatus)
        {
            if (string.IsNullOrEmpty(paymentStatus))
                return false;

            if (paymentStatus.ToLower() == "issued")
                return true;
            else
                return false;
        }

        private static string SetExpenseHeading(string expenseType, string claimNumber)
        {
            // Example: type "Taxi" and claim "123" give "Taxi - 123"; a null part counts as empty,
            // so a missing claim gives "Taxi - ".
            return expenseType + " - " + claimNumber;
        }
    }
}
