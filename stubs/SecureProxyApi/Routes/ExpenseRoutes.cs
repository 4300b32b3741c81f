// Stand-in for the secure proxy API (not part of the app): the Expense routes (SubmitExpenseResponse,
// ExpenseHistoryResponse, UserHasSubmittedRecentExpenseResponse). A submission is checked and each
// of its payment requests, receipts included, is stored as one expense of the user's history.
using System.Globalization;
using System.Security.Cryptography;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.ExpenseHistoryResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.SubmitExpenseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.UserHasSubmittedRecentExpenseResponse;

namespace SecureProxyApi.Routes;

public static class ExpenseRoutes
{
    /// <summary>An expense submitted within this many days is recent.</summary>
    public const int RecentDays = 365;

    /// <summary>The status of an expense until it is paid.</summary>
    public const string PendingStatus = "Pending";

    public static void MapExpenseRoutes(this IEndpointRouteBuilder app)
    {
        var expenses = app.MapGroup("api/Expense").RequireSignedInUser();

        // Only a verified user may submit, against one of their own claims. Every payment request
        // needs a day not after today and amounts above zero; a receipt needs its bytes and their
        // SHA-256 checksum.
        expenses.MapPost("SubmitExpense", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<SubmitExpenseRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new SubmitExpenseResponse
                    {
                        ResponseCode = BaseResponseCode.NotAllowed,
                        SubmitExpenseResponseCode = SubmitExpenseResponseCodes.SubmitExpenseUnavailableForUnverifiedUser,
                    });
                }
                var now = store.Now().LocalDateTime;
                var claim = user.Claims.FirstOrDefault(c => c.ClaimNumber == request.ClaimNumber);
                if (claim == null || request.PaymentRequests is not { Count: > 0 } || !request.PaymentRequests.All(p => IsValid(p, now.Date)))
                {
                    return Json.Ok(new SubmitExpenseResponse
                    {
                        ResponseCode = BaseResponseCode.Error,
                        SubmitExpenseResponseCode = SubmitExpenseResponseCodes.Error,
                    });
                }

                var responses = new List<PaymentDetailResponse>();
                foreach (var paymentRequest in request.PaymentRequests)
                {
                    var history = new ExpenseHistory
                    {
                        ExpenseId = Guid.NewGuid(),
                        ExpenseType = paymentRequest.ExpenseType is ExpenseTypes.Taxi or ExpenseTypes.Parking ? "Travel" : "Non Travel",
                        ExpenseDate = paymentRequest.PaymentDate.Date,
                        UserId = user.UserId.ToString(),
                        ClaimNumber = claim.ClaimNumber,
                        ExpenseAmount = paymentRequest.PaymentDetails.Sum(d => d.RequestedAmount).ToString("0.00", CultureInfo.InvariantCulture),
                        SubmittedOn = now,
                        PaymentStatus = PendingStatus,
                    };
                    user.Expenses.Add(new ExpenseRecord { History = history, PaymentRequest = paymentRequest });
                    responses.AddRange(paymentRequest.PaymentDetails.Select(d => new PaymentDetailResponse
                    {
                        PaymentRequestId = history.ExpenseId,
                        PaymentStatus = PendingStatus,
                        Success = true,
                    }));
                }
                return Json.Ok(new SubmitExpenseResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    SubmitExpenseResponseCode = SubmitExpenseResponseCodes.Ok,
                    PaymentDetailResponses = responses,
                });
            }
        });

        expenses.MapPost("ExpenseHistory", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new ExpenseHistoryResponse
                    {
                        ResponseCode = BaseResponseCode.NotAllowed,
                        GetExpenseHistoryResponseCode = GetExpenseHistoryResponseCodes.SubmitExpenseUnavailableForUnverifiedUser,
                    });
                }
                var history = user.Expenses.Select(e => e.History).ToList();
                return Json.Ok(new ExpenseHistoryResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    GetExpenseHistoryResponseCode = history.Count > 0 ? GetExpenseHistoryResponseCodes.Success : GetExpenseHistoryResponseCodes.NoExpenseHistoryFound,
                    ExpenseHistory = history,
                });
            }
        });

        expenses.MapPost("UserHasSubmittedRecentExpense", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new UserHasSubmittedRecentExpenseResponse
                    {
                        ResponseCode = BaseResponseCode.NotAllowed,
                        UserHasSubmittedRecentExpenseResponseCode = UserHasSubmittedRecentExpenseResponseCodes.SubmitExpenseUnavailableForUnverifiedUser,
                    });
                }
                var since = store.Now().LocalDateTime.AddDays(-RecentDays);
                return Json.Ok(new UserHasSubmittedRecentExpenseResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    UserHasSubmittedRecentExpenseResponseCode = UserHasSubmittedRecentExpenseResponseCodes.Ok,
                    UserHasSubmittedRecentExpense = user.Expenses.Any(e => e.History.SubmittedOn >= since),
                });
            }
        });
    }

    private static bool IsValid(PaymentRequest paymentRequest, DateTime today) =>
        paymentRequest.PaymentDate.Date <= today
        && paymentRequest.PaymentDetails is { Count: > 0 }
        && paymentRequest.PaymentDetails.All(d => d.RequestedAmount > 0
            && (d.Receipt == null || (d.Receipt.Data is { Length: > 0 } && d.Receipt.CheckSum != null
                && SHA256.HashData(d.Receipt.Data).AsSpan().SequenceEqual(d.Receipt.CheckSum))));
}
