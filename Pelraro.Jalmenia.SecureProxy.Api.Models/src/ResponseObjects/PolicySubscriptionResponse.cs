/*
 * Policy subscription outcome as one nested code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class PolicySubscriptionResponse : BaseResponse
    {
        public PolicySubscriptionResponseCodes PolicySubscriptionResponseCode { get; set; }

        public enum PolicySubscriptionResponseCodes
        {
            /// <summary>
            /// Success is zero and the default; Subscribed and Unsubscribed report state at two and
            /// three.
            /// </summary>
            Success,
            InvalidRequest,
            Subscribed,
            Unsubscribed,
            Error
        }
    }
}
