/*
 * System event submission result.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class SubmitSystemEventResponse : BaseResponse
    {
        public bool Success { get; set; }

        public SubmitSystemEventResponseCodes SubmitSystemEventResponseCode { get; set; }

        public enum SubmitSystemEventResponseCodes
        {
            /// <summary>
            /// Ok is zero and the default; ClaimNotAssociated is three.
            /// </summary>
            Ok,
            Error,
            UnverifiedClientId,
            ClaimNotAssociated
        }
    }
}
