using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Expense
{
    /// <summary>
    /// Submit expense request object. Includes claim number, client id and payment requests
    /// </summary>
    public class SubmitExpenseRequest
    {
        public string ClaimNumber { get; set; }
        public string ClientId { get; set; }
        public List<PaymentRequest> PaymentRequests { get; set; }
    }
}
