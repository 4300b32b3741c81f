/*
 * Wraps the secure proxy API's return-to-work endpoints. Each method posts through the base
 * class's PostAsync, with a body only for the submit call, and returns one field of the response.
 * The list defaults to empty, the yes/no answers and success flags are passed on as they are, and
 * the medical assessment may come back null.
 */
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The modified work options offered to the signed-in user, their choice, the reminder to
    /// choose later, and the latest medical assessment.
    /// </summary>
    public class ReturnToWorkService : ApiService, IReturnToWorkService
    {
        public ReturnToWorkService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<List<ModifiedWorkOption>> GetModifiedWorkOptions()
        {
            var response = await PostAsync<GetModifiedWorkOptionsResponse>("api/ReturnToWork/GetModifiedWorkOptions");
            // A missing list becomes an empty one.
            return response.ModifiedWorkOptions ?? new List<ModifiedWorkOption>();
        }

        public async Task<bool> IsEligibleForModifiedWork()
        {
            var response = await PostAsync<IsEligibleForModifiedWorkOptionsResponse>("api/ReturnToWork/IsEligibleForModifiedWorkOptions");
            // The eligibility answer is taken directly from the response, with no default applied.
            return response.IsEligibleForModifiedWork;
        }

        public async Task<bool> SubmitModifiedWorkOptions(SubmitModifiedWorkRequest request)
        {
            var response = await PostAsync<SubmitModifiedWorkOptionsResponse>("api/ReturnToWork/SubmitModifiedWorkOptions", request);
            // Only the Success flag is kept, and the rest of the response is dropped.
            return response.Success;
        }

        public async Task<bool> CanUserRemindMeLater()
        {
            var response = await PostAsync<CanUserRemindMeLaterResponse>("api/ReturnToWork/CanUserRemindMeLater");
            // The answer is taken directly from the response.
            return response.CanUserRemindMeLater;
        }

        public async Task<bool> RemindMeLater()
        {
            var response = await PostAsync<RemindMeLaterResponse>("api/ReturnToWork/RemindMeLater");
            // Only the Success flag is kept, so the caller cannot tell a refusal from any other
            // failure.
            return response.Success;
        }

        public async Task<MedicalAssessment?> GetMedicalAssessment()
        {
            var response = await PostAsync<GetMedicalAssessmentResponse>("api/ReturnToWork/GetMedicalAssessment");
            // The result is nullable, and callers must handle null when the response carries no
            // assessment.
            return response.MedicalAssessment;
        }
    }
}
