/*
 * Declares asynchronous return-to-work operations: listing modified work options, checking
 * eligibility, submitting a choice, deferring with a remind-me-later check, and fetching a medical
 * assessment that may be null.
 */
using System.Diagnostics.CodeAnalysis;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface IReturnToWorkService
    {
        Task<List<ModifiedWorkOption>> GetModifiedWorkOptions();
        Task<bool> IsEligibleForModifiedWork();
        Task<bool> SubmitModifiedWorkOptions(SubmitModifiedWorkRequest request);
        Task<bool> CanUserRemindMeLater();
        Task<bool> RemindMeLater();
        Task<MedicalAssessment?> GetMedicalAssessment();
    }
}
