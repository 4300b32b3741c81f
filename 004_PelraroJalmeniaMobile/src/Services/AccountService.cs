using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    public class AccountService : ApiService, IAccountService
    {
        public AccountService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public Task<AccountForgotPasswordResponse> ForgotPassword(string userName, DateTime dateOfBirth)
        {
            return PostAsync<AccountForgotPasswordResponse>(SystemService.UnauthHttpClient, "api/Account/ForgotPassword",
                new ForgotPasswordRequest { UserName = userName, DateOfBirth = dateOfBirth });
        }

        public Task<AccountIsPasswordUpdateRequiredResponse> IsPasswordUpdateRequired()
        {
            return PostAsync<AccountIsPasswordUpdateRequiredResponse>("api/Account/IsPasswordUpdateRequired");
        }

        public Task<AccountIsTacAcceptanceRequiredResponse> IsTacAcceptanceRequired()
        {
            return PostAsync<AccountIsTacAcceptanceRequiredResponse>("api/Account/IsTacAcceptanceRequired");
        }

        public Task<LogoutUserResponse> Logout()
        {
            return PostAsync<LogoutUserResponse>("api/Account/Logout");
        }

        public Task<AccountGetUserProfileResponse> GetUserProfile()
        {
            return PostAsync<AccountGetUserProfileResponse>("api/Account/GetUserProfile");
        }
    }
}
