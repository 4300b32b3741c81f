/*
 * Reads the signed-in user's claims and sets their primary claim through ApiService on the
 * signed-in client, turning each response into the one value callers need.
 */
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The signed-in user's claims and their primary claim.
    /// </summary>
    public class ClaimService : ApiService, IClaimService
    {
        public ClaimService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<Claims> GetClaims()
        {
            var response = await PostAsync<ClaimGetClaimsResponse>("api/Claim/GetClaims");
            // Passed on unchecked; unlike GetMedia there is no empty fallback.
            return response.Claims;
        }

        public async Task<bool> SetPrimaryClaim(string claimNumber)
        {
            var response = await PostAsync<PrimaryClaimResponse>("api/Claim/PrimaryClaim", new ClaimRequest { ClaimNumber = claimNumber });
            // Any code but Ok, including a failure the server reports in a 200 response, comes
            // back as false.
            return response.PrimaryClaimResponseCode == PrimaryClaimResponse.PrimaryClaimResponseCodes.Ok;
        }

        public async Task<bool> UserHasSubmittedRecentExpense()
        {
            // Posts to an Expense route, though the method sits in this service.
            var response = await PostAsync<UserHasSubmittedRecentExpenseResponse>("api/Expense/UserHasSubmittedRecentExpense");
            return response.UserHasSubmittedRecentExpense;
        }
    }
}
