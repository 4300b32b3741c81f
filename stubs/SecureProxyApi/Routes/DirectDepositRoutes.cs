// Stand-in for the secure proxy API (not part of the app): the direct deposit routes
// (GetDirectDepositInfoResponse, SubmitDirectDepositResponse,
// DeclineDirectDepositTermsAndConditionsResponse), kept in the signed-in user's data.
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;

namespace SecureProxyApi.Routes;

public static class DirectDepositRoutes
{
    /// <summary>How many of a number's last digits a masked number still shows.</summary>
    private const int ShownDigits = 3;

    public static void MapDirectDepositRoutes(this IEndpointRouteBuilder app)
    {
        var directDeposit = app.MapGroup("api/DirectDeposit").RequireSignedInUser();

        // The banking details on file, masked: only the last digits of each number are shown.
        directDeposit.MapPost("GetDirectDepositInfo", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var information = user.DirectDeposit;
                return Json.Ok(new GetDirectDepositInfoResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    GetDirectDepositInfoResponseCode = GetDirectDepositInfoResponse.GetDirectDepositInfoResponseCodes.Ok,
                    IsDirectDepositExisting = information != null,
                    DirectDepositInformation = information == null ? null : new DirectDepositInformation
                    {
                        TransitNumber = Mask(information.TransitNumber),
                        InstitutionNumber = Mask(information.InstitutionNumber),
                        AccountNumber = Mask(information.AccountNumber),
                    },
                });
            }
        });

        // New banking details replace those on file; an unverified user may not give them, and
        // numbers that are not a 5-digit transit, a 3-digit institution and an account of up to
        // 12 digits are refused.
        directDeposit.MapPost("SubmitDirectDeposit", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<SubmitDirectDepositRequest>(http.Request);
            var user = http.SignedInUser();
            var information = request.DirectDepositInformation;
            SubmitDirectDepositResponse.SubmitDirectDepositResponseCodes code;
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    code = SubmitDirectDepositResponse.SubmitDirectDepositResponseCodes.NotAllowed;
                }
                else if (information == null || !Digits(information.TransitNumber, 5, 5) || !Digits(information.InstitutionNumber, 3, 3)
                    || !Digits(information.AccountNumber, 1, 12))
                {
                    code = SubmitDirectDepositResponse.SubmitDirectDepositResponseCodes.InvalidRequest;
                }
                else
                {
                    user.DirectDeposit = new DirectDepositInformation
                    {
                        TransitNumber = information.TransitNumber,
                        InstitutionNumber = information.InstitutionNumber,
                        AccountNumber = information.AccountNumber,
                    };
                    code = SubmitDirectDepositResponse.SubmitDirectDepositResponseCodes.Ok;
                }
            }
            return Json.Ok(new SubmitDirectDepositResponse
            {
                ResponseCode = code == SubmitDirectDepositResponse.SubmitDirectDepositResponseCodes.Ok ? BaseResponseCode.Ok : BaseResponseCode.Error,
                SubmitDirectDepositResponseCode = code,
            });
        });

        // The user declined the direct deposit terms and conditions: when is recorded.
        directDeposit.MapPost("DeclineDirectDepositTermsAndConditions", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                user.DirectDepositTermsDeclinedAt = store.Now();
            }
            return Json.Ok(new DeclineDirectDepositTermsAndConditionsResponse
            {
                ResponseCode = BaseResponseCode.Ok,
                DeclineDirectDepositTermsAndConditionsResponseCode = DeclineDirectDepositTermsAndConditionsResponse.DeclineDirectDepositTermsAndConditionsResponseCodes.Ok,
            });
        });
    }

    private static bool Digits(string value, int minLength, int maxLength) =>
        value != null && value.Length >= minLength && value.Length <= maxLength && value.All(char.IsAsciiDigit);

    private static string Mask(string number) =>
        number == null || number.Length <= ShownDigits ? number : new string('*', number.Length - ShownDigits) + number[^ShownDigits..];
}
