/*
 * Remind-me-later outcome as a bool and a nested code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class RemindMeLaterResponse : BaseResponse
    {
        public bool Success { get; set; }

        public RemindMeLaterResponseCodes RemindMeLaterResponseCode { get; set; }

        public enum RemindMeLaterResponseCodes
        {
            /// <summary>
            /// Ok is zero and the default, while Success stays false until set.
            /// </summary>
            Ok,
            Error,
            UnverifiedClientId
        }
    }
}
