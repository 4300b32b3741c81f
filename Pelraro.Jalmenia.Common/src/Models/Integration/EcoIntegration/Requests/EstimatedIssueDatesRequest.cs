/*
 * Request listing payment transaction reference numbers for an estimated issue dates lookup; the
 * list starts out null.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    public class EstimatedIssueDatesRequest : EstimatedIssueDates
    {
        public List<string> PaymentTransRefNumbers { get; set; }
    }
}
