/*
 * Fetches the user's payments from the secure proxy API's payment endpoint through the base
 * class's PostAsync.
 */
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    public class PaymentService : ApiService, IPaymentService
    {
        public PaymentService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<Payments> GetPayments()
        {
            var response = await PostAsync<PaymentGetPaymentResponse>("api/Payment/GetPayment");
            // A missing payments object is replaced by a new empty Payments.
            return response.Payments ?? new Payments();
        }
    }
}
