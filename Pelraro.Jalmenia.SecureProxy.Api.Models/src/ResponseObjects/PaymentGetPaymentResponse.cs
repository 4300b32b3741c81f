/*
 * Payment data response with no result code of its own.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class PaymentGetPaymentResponse : BaseResponse
    {
        public Payments Payments { get; set; }
    }
}
