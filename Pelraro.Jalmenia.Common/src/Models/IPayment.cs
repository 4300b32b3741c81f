using System;

namespace Pelraro.Jalmenia.Common.Models
{
    /// <summary>
    /// Internal to this assembly because it has no access modifier. PaymentStatus holds a category
    /// 287 code as a string. PaymentAmount can be null, while IssuedDate cannot, so a payment with
    /// no issued date still needs a DateTime value.
    /// </summary>
    interface IPayment
    {
        /// <summary>
        /// Gets or sets the claim number.
        /// </summary>
        /// <value>The claim number.</value>
        string ClaimNumber { get; set; }
        /// <summary>
        /// Gets or sets the payment description.
        /// </summary>
        /// <value>The payment description.</value>
        string PaymentDescription { get; set; }
        /// <summary>
        /// Gets or sets the issued date.
        /// </summary>
        /// <value>The issued date.</value>
        DateTime IssuedDate { get; set; }
        /// <summary>
        /// Gets or sets the payment status.
        /// </summary>
        /// <value>The payment status.</value>
        string PaymentStatus { get; set; }
        /// <summary>
        /// Gets or sets the payment amount.
        /// </summary>
        /// <value>The payment amount.</value>
        decimal? PaymentAmount { get; set; } 
    }
}
