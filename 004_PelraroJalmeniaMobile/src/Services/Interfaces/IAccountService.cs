using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for the signed-in user's account.
    /// </summary>
    public interface IAccountService
    {
        Task<AccountForgotPasswordResponse> ForgotPassword(string userName, DateTime dateOfBirth);
        Task<AccountIsPasswordUpdateRequiredResponse> IsPasswordUpdateRequired();
        Task<AccountIsTacAcceptanceRequiredResponse> IsTacAcceptanceRequired();
        Task<LogoutUserResponse> Logout();
        Task<AccountGetUserProfileResponse> GetUserProfile();
    }
}
