/*
 * Estimated issue date results. Its Success, Message and Error hide the base members with new, so
 * code that holds it as BaseEcoApiResponse reads the base copies instead.
 */
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class SerializableEstimatedIssueDateResponse:BaseEcoApiResponse
    {
        public List<EstimatedIssueDatesData> PaymentListResponse { get; set; }
        public new bool Success { get; set; }
        public new string Message { get; set; }
        public new Error Error { get; set; }
        public string StatusCode { get; set; }
    }    
}
