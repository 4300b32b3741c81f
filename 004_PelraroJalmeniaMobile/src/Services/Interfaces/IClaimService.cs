using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for the signed-in user's claims.
    /// </summary>
    public interface IClaimService
    {
        Task<Claims> GetClaims();
        Task<bool> UserHasSubmittedRecentExpense();
    }
}
