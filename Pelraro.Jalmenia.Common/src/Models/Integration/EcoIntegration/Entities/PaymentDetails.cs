/*
 * One line of a payment: a description code and a double amount.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class PaymentDetails
    {
        public int DescriptionCode { get; set; }
        public double RequestedAmount { get; set; }
    }
}
