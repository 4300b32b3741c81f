/*
 * Declares one asynchronous submission of right-to-elect data, reporting success as a bool.
 */
using Pelraro.Jalmenia.Mobile.Models;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface IFormsService
    {
        Task<bool> SubmitRightToElect(RightToElectData data);
    }
}
