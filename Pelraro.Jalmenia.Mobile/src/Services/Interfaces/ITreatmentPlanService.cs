/*
 * Declares asynchronous treatment-plan reads: a count, all plans, plans for one claim id, and a
 * pre-authorization paired with a bool.
 */
namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface ITreatmentPlanService
    {
        Task<int> GetTreatmentPlansCount();

        Task<List<SecureProxy.Api.Models.TreatmentPlan>> GetTreatmentPlans();

        Task<List<SecureProxy.Api.Models.TreatmentPlan>> GetTreatmentPlansByClaim(string claimId);

        Task<Tuple<bool, SecureProxy.Api.Models.PreAuthorizedTreatment>> GetTreatmentPreAuth();
    }
}
