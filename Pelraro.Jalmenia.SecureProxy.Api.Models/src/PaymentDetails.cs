namespace Pelraro.Jalmenia.SecureProxy.Api.Models

{
    /// <summary>
    /// One line item of a payment request: a category, an amount and an optional receipt.
    /// </summary>
    public class PaymentDetails

    {

        /// <summary>
        /// Gets or sets Category for Expense
        /// </summary>
        public DescriptionCodes DescriptionCode { get; set; }

        /// <summary>
        /// Gets or sets value for Request Amount.
        /// </summary>
        public double RequestedAmount { get; set; }

        /// <summary>
        /// Gets or sets Binary Data for Receipt - which is the evidence which needs to be uploaded along with the payment request detail
        /// </summary>
        public ReceiptUpload Receipt { get; set; }

        /// <summary>
        /// Gets or sets Additional detail for expense
        /// </summary>
        public string AdditionalDetail { get; set; }

    }

}
