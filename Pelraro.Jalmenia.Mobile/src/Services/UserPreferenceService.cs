using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using Pelraro.Jalmenia.SecureProxy.Api.Models.UserPreferences;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The signed-in user's preferences: a code per category. A category is set by its number
    /// (JalmeniaCodeCategoryConstants, as text) and read back under the category's description.
    /// </summary>
    public class UserPreferenceService : ApiService, IUserPreferenceService
    {
        public UserPreferenceService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<Dictionary<string, string>> GetUserPreferences()
        {
            var response = await PostAsync<UserPreferencesGetUserPreferencesResponse>("api/UserPreferences/GetUserPreferences");
            return (response.UserPreferences ?? new()).ToDictionary(p => p.CategoryDescription, p => p.Code);
        }

        public async Task<bool> SetUserPreference(string category, string code)
        {
            var response = await PostAsync<UserPreferencesGetUserPreferencesResponse>("api/UserPreferences/SetUserPreference",
                new CategoryCode { CategoryId = int.Parse(category), Code = code });
            return response.ResponseCode == BaseResponse.BaseResponseCode.Ok;
        }
    }
}
