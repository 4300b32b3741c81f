using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for the signed-in user's claims and which of them is the primary one.
    /// </summary>
    public interface IClaimService
    {
        Task<Claims> GetClaims();
        /// <summary>
        /// Makes the claim the primary one; a null claim number leaves no claim primary. The bool
        /// reports whether the change was made.
        /// </summary>
        Task<bool> SetPrimaryClaim(string claimNumber);
        Task<bool> UserHasSubmittedRecentExpense();
    }
}
