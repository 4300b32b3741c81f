using Pelraro.Jalmenia.Mobile.Models;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for the right to elect: the check of the account's address, and the election's
    /// submission (the same call as IInjuryReportService.SubmitRightToElect).
    /// </summary>
    public interface IRightToElectService
    {
        /// <summary>
        /// Whether the address on the user's account is outside Alberta.
        /// </summary>
        Task<bool> IsAddressOutsideAlberta();

        Task<bool> SubmitRightToElect(RightToElectData data);
    }
}
