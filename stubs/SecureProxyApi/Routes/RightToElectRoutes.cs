// Stand-in for the secure proxy API (not part of the app): the right to elect's routes
// (RightToElectResponse, and AccountValidateAddressOutsideAlbertaResponse for its address check),
// computed from and stored in the signed-in user's data.
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.AccountValidateAddressOutsideAlbertaResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RightToElectResponse;

namespace SecureProxyApi.Routes;

public static class RightToElectRoutes
{
    private const string Alberta = "AB";

    public static void MapRightToElectRoutes(this IEndpointRouteBuilder app)
    {
        // Whether the address on the account is outside Alberta (a province other than Alberta,
        // or another country).
        app.MapGroup("api/Account").RequireSignedInUser().MapPost("ValidateAddressOutsideAlberta", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var address = user.Profile?.Address;
                if (address == null)
                {
                    return Json.Ok(new AccountValidateAddressOutsideAlbertaResponse
                    {
                        ResponseCode = BaseResponseCode.Error,
                        ValidateAddressOutsideAlbertaResponseCode = ValidateAddressOutsideAlbertaResponseCodes.UserNotFound,
                    });
                }
                return Json.Ok(new AccountValidateAddressOutsideAlbertaResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    ValidateAddressOutsideAlbertaResponseCode = ValidateAddressOutsideAlbertaResponseCodes.Success,
                    IsAddressOutsideAlberta = !string.Equals(address.ProvinceCode.Key, Alberta, StringComparison.OrdinalIgnoreCase),
                });
            }
        });

        // The signed election: kept with the user, and the election's notifications for that
        // claim are done with.
        app.MapGroup("api/InjuryReport").RequireSignedInUser().MapPost("RightToElect", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<RightToElect>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                RightToElectResponseCodes code;
                if (!user.IsVerified)
                {
                    code = RightToElectResponseCodes.UnverifiedClientId;
                }
                else if (string.IsNullOrWhiteSpace(request.ClaimNumber) || request.SignatureChar == null || request.SignatureChar.Length == 0)
                {
                    code = RightToElectResponseCodes.InvalidRequest;
                }
                else if (!user.Claims.Any(c => c.ClaimNumber == request.ClaimNumber))
                {
                    code = RightToElectResponseCodes.InvalidClaimNumber;
                }
                else
                {
                    user.RightToElections.Add(request);
                    user.Notifications.RemoveAll(n =>
                        n.NotificationTypeCode is NotificationTypeCode.RightToElectC1040 or NotificationTypeCode.RightToElectC169
                        && n.SourceReferenceKeyDat != null
                        && n.SourceReferenceKeyDat.TryGetValue(nameof(Claim.ClaimNumber), out var claimNumber)
                        && claimNumber == request.ClaimNumber);
                    code = RightToElectResponseCodes.Success;
                }
                return Json.Ok(new RightToElectResponse
                {
                    ResponseCode = code == RightToElectResponseCodes.Success ? BaseResponseCode.Ok : BaseResponseCode.Error,
                    RightToElectResponseCode = code,
                });
            }
        });
    }
}
