/*
 * One line of a payment request: a numeric description code with text, amount held as double, a
 * receipt and extra detail.
 */
using Pelraro.Jalmenia.Common.Models.Upload;

namespace Pelraro.Jalmenia.Common.Models.Expense
{
    public class PaymentDetails
    {
        public int DescriptionCode { get; set; }
        public double RequestedAmount { get; set; }
        public ReceiptUpload Receipt { get; set; }
        public string DescriptionText { get; set; }
        public string AdditionalDetail { get; set; }
    }
}
