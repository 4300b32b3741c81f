// Stand-in for the secure proxy API (not part of the app): the Account routes (006
// Account*Response objects and LogoutUserResponse).
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;

namespace SecureProxyApi.Routes;

public static class AccountRoutes
{
    public static void MapAccountRoutes(this IEndpointRouteBuilder app)
    {
        // Before sign-in: a reset e-mail is "sent" when the user name and date of birth match.
        app.MapGroup("api/Account").MapPost("ForgotPassword", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<ForgotPasswordRequest>(http.Request);
            var user = store.FindUser(request.UserName);
            var matches = user?.Profile != null && user.Profile.BirthDate.Date == request.DateOfBirth.Date;
            if (matches)
            {
                store.SendEmail(user.Profile.EmailAddress, user.UserName, "PasswordReset");
            }
            return Json.Ok(new AccountForgotPasswordResponse
            {
                ResponseCode = BaseResponseCode.Ok,
                ForgotPasswordResponseCode = matches
                    ? AccountForgotPasswordResponse.AccountForgotPasswordResponseCode.NoError
                    : AccountForgotPasswordResponse.AccountForgotPasswordResponseCode.InvalidUserNameOrPassword
            });
        });

        var account = app.MapGroup("api/Account").RequireSignedInUser();

        account.MapPost("IsPasswordUpdateRequired", (HttpContext http) => Json.Ok(new AccountIsPasswordUpdateRequiredResponse
        {
            ResponseCode = BaseResponseCode.Ok,
            RequirePasswordUpdate = http.SignedInUser().RequirePasswordUpdate
        }));

        account.MapPost("IsTacAcceptanceRequired", (HttpContext http) => Json.Ok(new AccountIsTacAcceptanceRequiredResponse
        {
            ResponseCode = BaseResponseCode.Ok,
            RequireTacAcceptance = http.SignedInUser().RequireTacAcceptance
        }));

        account.MapPost("GetUserProfile", (HttpContext http) => Json.Ok(new AccountGetUserProfileResponse
        {
            ResponseCode = BaseResponseCode.Ok,
            UserProfile = http.SignedInUser().Profile
        }));

        // Ends the session: its access and refresh tokens stop working.
        account.MapPost("Logout", (HttpContext http, TokenService tokens) =>
        {
            tokens.EndSession(http.AccessToken());
            return Json.Ok(new LogoutUserResponse
            {
                ResponseCode = BaseResponseCode.Ok,
                LogoutUserResponseCode = LogoutUserResponse.LogoutUserResponseCodes.LoggedOut
            });
        });
    }
}
