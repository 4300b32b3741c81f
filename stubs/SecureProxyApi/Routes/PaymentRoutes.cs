// Stand-in for the secure proxy API (not part of the app): the Payment route
// (PaymentGetPaymentResponse), the signed-in user's stored payments, and the Tax routes
// (GetTaxFormListResponse, ReprintTaxFormResponse), the user's T5 forms and the reprints asked for.
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.GetTaxFormListResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.ReprintTaxFormResponse;

namespace SecureProxyApi.Routes;

public static class PaymentRoutes
{
    public static void MapPaymentRoutes(this IEndpointRouteBuilder app)
    {
        var payments = app.MapGroup("api/Payment").RequireSignedInUser();

        // The payments on each of the user's claims, newest first.
        payments.MapPost("GetPayment", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var claimNumbers = user.Claims.Select(c => c.ClaimNumber).ToHashSet();
                return Json.Ok(new PaymentGetPaymentResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    Payments = new Payments(user.Payments.Where(p => claimNumbers.Contains(p.ClaimNumber)).OrderByDescending(p => p.IssueDate)),
                });
            }
        });

        var tax = app.MapGroup("api/Tax").RequireSignedInUser();

        // Each claim's T5 years and whether a reprint of each was asked for; none for a user
        // whose account is not verified.
        tax.MapPost("GetTaxFormList", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new GetTaxFormListResponse { ResponseCode = BaseResponseCode.NotAllowed, GetTaxFormListResponseCode = GetTaxFormListResponseCodes.UnverifiedUser });
                }
                return Json.Ok(new GetTaxFormListResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    GetTaxFormListResponseCode = GetTaxFormListResponseCodes.Ok,
                    T5TaxForms = user.T5TaxForms.ToList(),
                });
            }
        });

        // Records a reprint of the years asked for, each a year of that claim's T5 not asked for before.
        tax.MapPost("ReprintTaxForm", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<ReprintTaxFormRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Reprint(BaseResponseCode.NotAllowed, ReprintTaxFormResponseCodes.UnverifiedUser);
                }
                var years = user.T5TaxForms.FirstOrDefault(f => f.ClaimNumber == request.ClaimNumber)?.TaxFormDetails
                    .Where(d => request.TaxYears?.Contains(d.TaxYear) == true).ToList();
                if (years == null || years.Count == 0 || years.Count != request.TaxYears.Distinct().Count())
                {
                    return Reprint(BaseResponseCode.Error, ReprintTaxFormResponseCodes.InvalidRequest);
                }
                if (years.Any(d => d.IsReprintRequested))
                {
                    return Reprint(BaseResponseCode.Error, ReprintTaxFormResponseCodes.ReprintAlreadyRequested);
                }
                years.ForEach(d => d.IsReprintRequested = true);
                return Reprint(BaseResponseCode.Ok, ReprintTaxFormResponseCodes.Ok);
            }
        });
    }

    private static IResult Reprint(BaseResponseCode responseCode, ReprintTaxFormResponseCodes code) =>
        Json.Ok(new ReprintTaxFormResponse { ResponseCode = responseCode, ReprintTaxFormResponseCode = code, Success = code == ReprintTaxFormResponseCodes.Ok });
}
