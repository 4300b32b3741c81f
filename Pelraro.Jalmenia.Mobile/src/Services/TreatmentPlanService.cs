/*
 * Wraps the secure proxy API's treatment plan endpoints. GetTreatmentPlans is
 * GetTreatmentPlansByClaim with no claim number, so both post a ClaimRequest to the same endpoint.
 * The active count falls back to 0 and the plan list to empty when they are missing.
 */
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The signed-in user's treatment plans, the count of active ones, and pre-authorized treatment.
    /// </summary>
    public class TreatmentPlanService : ApiService, ITreatmentPlanService
    {
        public TreatmentPlanService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<int> GetTreatmentPlansCount()
        {
            var response = await PostAsync<GetActiveTreatmentPlanCountResponse>("api/TreatmentPlan/GetActiveTreatmentPlanCount");
            // A null count is read as 0.
            return response.ActiveCount ?? 0;
        }

        public Task<List<TreatmentPlan>> GetTreatmentPlans()
        {
            // Passes a null claim number rather than posting its own request, so it shares the
            // by-claim path.
            return GetTreatmentPlansByClaim(null);
        }

        /// <summary>
        /// The plans of one claim; a null claim number gives the plans of every claim.
        /// </summary>
        public async Task<List<TreatmentPlan>> GetTreatmentPlansByClaim(string claimId)
        {
            var response = await PostAsync<GetTreatmentPlansResponse>("api/TreatmentPlan/GetTreatmentPlans", new ClaimRequest { ClaimNumber = claimId });
            // A missing list becomes an empty one.
            return response.TreatmentPlans ?? new List<TreatmentPlan>();
        }

        public async Task<Tuple<bool, PreAuthorizedTreatment>> GetTreatmentPreAuth()
        {
            var response = await PostAsync<GetPreAuthorizedTreatmentResponse>("api/TreatmentPlan/GetPreAuthorizedTreatment");
            // Item1 is the pre-authorization flag and Item2 the treatment, both taken from the one
            // response.
            return Tuple.Create(response.IsPreAuthorizedForTreatment, response.PreAuthorizedTreatment);
        }
    }
}
