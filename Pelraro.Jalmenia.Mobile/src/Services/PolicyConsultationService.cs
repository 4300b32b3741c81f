/*
 * Each call posts to a policy consultation endpoint and turns the response code into a bool.
 * Signing in and checking the subscription are true only on Subscribed, and unsubscribing is true
 * only on Unsubscribed. Any other code gives false, so false alone does not say which code came
 * back.
 */
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.PolicySubscriptionResponse;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The signed-in user's subscription to e-mails about policy consultations.
    /// </summary>
    public class PolicyConsultationService : ApiService, IPolicyConsultationService
    {
        public PolicyConsultationService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<bool> PolicySignIn()
        {
            var response = await PostAsync<PolicySubscriptionResponse>("api/PolicyConsultation/PolicySignIn");
            return response.PolicySubscriptionResponseCode == PolicySubscriptionResponseCodes.Subscribed;
        }

        public async Task<bool> PolicyUpdatesUnsubscribe()
        {
            var response = await PostAsync<PolicySubscriptionResponse>("api/PolicyConsultation/PolicyUpdatesUnsubscribe");
            // Here the expected code is Unsubscribed, not Subscribed, so a true result means the
            // server reports the user as off the list.
            return response.PolicySubscriptionResponseCode == PolicySubscriptionResponseCodes.Unsubscribed;
        }

        public async Task<bool> IsPolicyUpdatesSubscribed()
        {
            var response = await PostAsync<PolicySubscriptionResponse>("api/PolicyConsultation/PolicySubscription");
            // Uses the same test as PolicySignIn, but against the PolicySubscription endpoint.
            return response.PolicySubscriptionResponseCode == PolicySubscriptionResponseCodes.Subscribed;
        }
    }
}
