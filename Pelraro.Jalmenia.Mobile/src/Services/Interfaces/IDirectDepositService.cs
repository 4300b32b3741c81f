using Pelraro.Jalmenia.Mobile.Models.DirectDeposit;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for the user's direct deposit: the banking details on file (masked), their
    /// submission, and declining the direct deposit terms and conditions.
    /// </summary>
    public interface IDirectDepositService
    {
        Task<GetDirectDepositInfoResponse> GetDirectDepositInfo();
        Task<SubmitDirectDepositResponse> SubmitDirectDeposit(DirectDepositInformation information);
        Task<bool> DeclineDirectDepositTermsAndConditions();
    }
}
