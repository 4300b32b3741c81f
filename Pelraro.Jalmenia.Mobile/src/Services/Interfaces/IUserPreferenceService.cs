/*
 * Declares getting user preferences as a dictionary and setting one by category and code.
 */
namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface IUserPreferenceService
    {
        Task<Dictionary<string, string>> GetUserPreferences();
        Task<bool> SetUserPreference(string category, string code);
    }
}
