/*
 * Declares the account calls the app makes: password and terms checks, sign-out, profile, user
 * name and password changes, account deletion, the client's address and phones, and code lists.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for the signed-in user's account.
    /// </summary>
    public interface IAccountService
    {
        /// <summary>
        /// In AccountService this is the one call made without the signed-in client.
        /// </summary>
        Task<AccountForgotPasswordResponse> ForgotPassword(string userName, DateTime dateOfBirth);
        Task<AccountIsPasswordUpdateRequiredResponse> IsPasswordUpdateRequired();
        Task<AccountIsTacAcceptanceRequiredResponse> IsTacAcceptanceRequired();
        Task<LogoutUserResponse> Logout();
        Task<AccountGetUserProfileResponse> GetUserProfile();
        Task<AccountUpdateUserNameResponse> UpdateUserName(string oldUserName, string newUserName, string password);
        Task<AccountUpdatePasswordResponse> UpdatePassword(string oldPassword, string newPassword);
        Task<AccountValidateAddressOutsideAlbertaResponse> ValidateAddressOutsideAlberta();
        /// <summary>
        /// Takes the user's name and password again with the deletion.
        /// </summary>
        Task<DeleteAccountResponse> DeleteAccount(string userName, string password);
        Task<ClientAddressResponse> UpdateClientAddress(Address address);
        Task<ClientResponse> UpdateClientPhone(Phone phone);
        Task<ClientResponse> DeleteClientPhone(string phoneId);
        /// <summary>
        /// The code type itself is the request body in AccountService.
        /// </summary>
        Task<GetCodesResponse> GetCodes(CodeTypes codeType);
        Task<GetCodesResponse> GetCodeRelation(CodeTypes sourceCodeType, CodeTypes targetCodeType, string selectedCode);
    }
}
