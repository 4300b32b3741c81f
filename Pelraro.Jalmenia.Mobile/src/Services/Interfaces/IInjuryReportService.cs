/*
 * Declares asynchronous injury-report operations: loading, saving and submitting a draft, fetching
 * injury types, and validation. ValidateInjuryInfo returns a response code paired with messages
 * that may be null, so the code should be checked before the messages are used. Most calls return
 * a bool.
 */
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface IInjuryReportService
    {
        Task<InjuryReportData> GetDraftReport();
        Task<bool> SaveDraftReport(InjuryReportData data);
        Task<bool> SubmitInjuryReport(InjuryReportData data);
        Task<bool> SubmitRightToElect(Models.RightToElectData data);
        Task<Injuries> FetchInjuryTypes();
        Task<(ValidateInjuryResponse.ValidateInjuryResponseCodes, InjuryValidationMessages?)> ValidateInjuryInfo(ValidateInjury injury);
        Task<bool> ValidateDateOfAccident(DateTime date);
        Task<bool> UpdateInjury(string claimNumber, string injuryDetail);
    }
}
