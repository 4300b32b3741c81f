/*
 * Eligibility answer as a bool plus a result code; the bool reads false until set.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class IsEligibleForModifiedWorkOptionsResponse : BaseResponse
    {
        public bool IsEligibleForModifiedWork { get; set; }

        public IsEligibleForModifiedWorkOptionsResponses IsEligibleForModifiedWorkOptionsCode { get; set; }

        public enum IsEligibleForModifiedWorkOptionsResponses
        {
            /// <summary>
            /// Ok is zero and the default; UnverifiedClientId is two.
            /// </summary>
            Ok,
            Error,
            UnverifiedClientId
        }
    }
}
