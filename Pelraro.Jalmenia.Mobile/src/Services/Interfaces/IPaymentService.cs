using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for the payments issued on the signed-in user's claims.
    /// </summary>
    public interface IPaymentService
    {
        Task<Payments> GetPayments();
    }
}
