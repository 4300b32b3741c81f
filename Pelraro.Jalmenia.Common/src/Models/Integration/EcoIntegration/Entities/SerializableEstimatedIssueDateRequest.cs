/*
 * Request body listing the payment transaction reference numbers to get estimated issue dates for.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class SerializableEstimatedIssueDateRequest
    {
        public List<string> PaymentTransRefNumbers { get; set; }
    }
}
