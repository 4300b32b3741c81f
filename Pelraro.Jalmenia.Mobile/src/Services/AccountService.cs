/*
 * Wraps the account, client and code routes of the proxy API, one method a route, each posting
 * through ApiService and handing back the response object unread, so callers check its codes. All
 * but ForgotPassword go through the signed-in client. A 401 surfaces as
 * UnauthorizedAccessException, and other failing statuses surface as HttpRequestException.
 */
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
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
            // Goes through UnauthHttpClient rather than the signed-in client, with the user name
            // and date of birth as the request.
            return PostAsync<AccountForgotPasswordResponse>(SystemService.UnauthHttpClient, "api/Account/ForgotPassword",
                new ForgotPasswordRequest { UserName = userName, DateOfBirth = dateOfBirth });
        }

        public Task<AccountIsPasswordUpdateRequiredResponse> IsPasswordUpdateRequired()
        {
            // No request object is given, so the body is an empty JSON object.
            return PostAsync<AccountIsPasswordUpdateRequiredResponse>("api/Account/IsPasswordUpdateRequired");
        }

        public Task<AccountIsTacAcceptanceRequiredResponse> IsTacAcceptanceRequired()
        {
            return PostAsync<AccountIsTacAcceptanceRequiredResponse>("api/Account/IsTacAcceptanceRequired");
        }

        public Task<LogoutUserResponse> Logout()
        {
            // Only posts the call and returns the server's answer; clearing CurrentUser or sending
            // a LogoutMessage is left to the caller.
            return PostAsync<LogoutUserResponse>("api/Account/Logout");
        }

        public Task<AccountGetUserProfileResponse> GetUserProfile()
        {
            return PostAsync<AccountGetUserProfileResponse>("api/Account/GetUserProfile");
        }

        public Task<AccountUpdateUserNameResponse> UpdateUserName(string oldUserName, string newUserName, string password)
        {
            return PostAsync<AccountUpdateUserNameResponse>("api/Account/UpdateUserName",
                new UpdateUsernameRequest { OldUsername = oldUserName, NewUsername = newUserName, Password = password });
        }

        public Task<AccountUpdatePasswordResponse> UpdatePassword(string oldPassword, string newPassword)
        {
            return PostAsync<AccountUpdatePasswordResponse>("api/Account/UpdatePassword",
                new UpdatePasswordRequest { OldPassword = oldPassword, NewPassword = newPassword });
        }

        public Task<AccountValidateAddressOutsideAlbertaResponse> ValidateAddressOutsideAlberta()
        {
            return PostAsync<AccountValidateAddressOutsideAlbertaResponse>("api/Account/ValidateAddressOutsideAlberta");
        }

        public Task<DeleteAccountResponse> DeleteAccount(string userName, string password)
        {
            // The user name and password go as a LoginCredential object.
            return PostAsync<DeleteAccountResponse>("api/Account/DeleteAccount", new LoginCredential { UserName = userName, Password = password });
        }

        public Task<ClientAddressResponse> UpdateClientAddress(Address address)
        {
            // Posts to a Client route, not an Account one, with the Address itself as the body.
            return PostAsync<ClientAddressResponse>("api/Client/UpdateClientAddress", address);
        }

        public Task<ClientResponse> UpdateClientPhone(Phone phone)
        {
            return PostAsync<ClientResponse>("api/Client/UpdateClientPhone", phone);
        }

        public Task<ClientResponse> DeleteClientPhone(string phoneId)
        {
            // Only PhoneId is set on the ProfileBasicRequest.
            return PostAsync<ClientResponse>("api/Client/DeleteClientPhone", new ProfileBasicRequest { PhoneId = phoneId });
        }

        public Task<GetCodesResponse> GetCodes(CodeTypes codeType)
        {
            // The enum value itself is the whole body rather than a field of a request object, so
            // it is written as Json.NET writes that enum.
            return PostAsync<GetCodesResponse>("api/Codes/GetCodes", codeType);
        }

        public Task<GetCodesResponse> GetCodeRelation(CodeTypes sourceCodeType, CodeTypes targetCodeType, string selectedCode)
        {
            // Source type, target type and selected code travel together in one
            // GetCodeRelationRequest.
            return PostAsync<GetCodesResponse>("api/Codes/GetCodeRelation",
                new GetCodeRelationRequest { SourceCodeType = sourceCodeType, TargetCodeType = targetCodeType, SelectedCode = selectedCode });
        }
    }
}
