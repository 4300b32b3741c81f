using System.Collections.Generic;







namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Submit expense request.
    /// </summary>
    public class SubmitExpenseRequest

    {

        /// <summary>
        /// Accident Claim number for mapping to a claim of a worker.

        /// </summary>

        public string ClaimNumber { get; set; }

        /// <summary>
        /// One submission may carry several payment requests against the same claim.
        /// </summary>
        public List<PaymentRequest> PaymentRequests { get; set; }
    }

}
