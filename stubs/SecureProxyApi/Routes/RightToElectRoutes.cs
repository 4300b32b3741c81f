// Stand-in for the secure proxy API (not part of the app): the right to elect's routes
// (RightToElectResponse; its address check is the Account route ValidateAddressOutsideAlberta),
// computed from and stored in the signed-in user's data.
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RightToElectResponse;

namespace SecureProxyApi.Routes;

public static class RightToElectRoutes
{

    public static void MapRightToElectRoutes(this IEndpointRouteBuilder app)
    {
        // The signed election: kept with the user, and the election's notifications for that
        // claim are done with. One from the Forms page names its form and accident location instead
        // of a claim.
        app.MapGroup("api/InjuryReport").RequireSignedInUser().MapPost("RightToElect", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<RightToElection>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                RightToElectResponseCodes code;
                if (!user.IsVerified)
                {
                    code = RightToElectResponseCodes.UnverifiedClientId;
                }
                else if ((request.Form == null ? string.IsNullOrWhiteSpace(request.ClaimNumber) : string.IsNullOrWhiteSpace(request.AccidentAddressLine1Txt))
                    || request.SignatureChar == null || request.SignatureChar.Length == 0)
                {
                    code = RightToElectResponseCodes.InvalidRequest;
                }
                else if (request.ClaimNumber != null && !user.Claims.Any(c => c.ClaimNumber == request.ClaimNumber))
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
