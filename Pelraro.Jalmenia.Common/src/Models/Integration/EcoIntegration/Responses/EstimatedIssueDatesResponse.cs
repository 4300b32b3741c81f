/*
 * Response holding a list of EstimatedIssueDatesData plus an overall Success flag and Message.
 */
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    public class EstimatedIssueDatesResponse : EstimatedIssueDates
    {
        /// <summary>
        /// Creates the list at once, so a response built here iterates as empty instead of failing
        /// on null.
        /// </summary>
        public EstimatedIssueDatesResponse()
        {
            PaymentListResponse = new List<EstimatedIssueDatesData>();
        }
        public List<EstimatedIssueDatesData> PaymentListResponse { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
