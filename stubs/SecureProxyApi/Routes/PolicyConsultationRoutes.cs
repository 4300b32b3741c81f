// Stand-in for the secure proxy API (not part of the app): the PolicyConsultation routes
// (PolicySubscriptionResponse): the signed-in worker's subscription to policy consultation e-mails.
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.PolicySubscriptionResponse;

namespace SecureProxyApi.Routes;

public static class PolicyConsultationRoutes
{
    public static void MapPolicyConsultationRoutes(this IEndpointRouteBuilder app)
    {
        var policy = app.MapGroup("api/PolicyConsultation").RequireSignedInUser();

        // The subscription as it stands.
        policy.MapPost("PolicySubscription", (HttpContext http, DataStore store) => Change(http, store, null));

        policy.MapPost("PolicySignIn", (HttpContext http, DataStore store) => Change(http, store, true));

        policy.MapPost("PolicyUpdatesUnsubscribe", (HttpContext http, DataStore store) => Change(http, store, false));
    }

    /// <summary>Sets the subscription (unless null) and answers its state; only verified workers may subscribe.</summary>
    private static IResult Change(HttpContext http, DataStore store, bool? subscribe)
    {
        var user = http.SignedInUser();
        lock (store.Sync)
        {
            if (subscribe == true && !user.IsVerified)
            {
                return Json.Ok(new PolicySubscriptionResponse { ResponseCode = BaseResponseCode.NotAllowed, PolicySubscriptionResponseCode = PolicySubscriptionResponseCodes.InvalidRequest });
            }
            if (subscribe.HasValue)
            {
                user.IsPolicyUpdatesSubscribed = subscribe.Value;
            }
            return Json.Ok(new PolicySubscriptionResponse
            {
                ResponseCode = BaseResponseCode.Ok,
                PolicySubscriptionResponseCode = user.IsPolicyUpdatesSubscribed ? PolicySubscriptionResponseCodes.Subscribed : PolicySubscriptionResponseCodes.Unsubscribed,
            });
        }
    }
}
