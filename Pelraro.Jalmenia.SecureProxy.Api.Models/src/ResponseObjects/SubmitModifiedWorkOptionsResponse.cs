/*
 * Modified work options submission result.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class SubmitModifiedWorkOptionsResponse : BaseResponse
    {
        public bool Success { get; set; }

        public SubmitModifiedWorkOptionsResponseCodes SubmitModifiedWorkOptionsResponseCode { get; set; }

        public enum SubmitModifiedWorkOptionsResponseCodes
        {
            /// <summary>
            /// Ok is zero and the default; Success stays false until set.
            /// </summary>
            Ok,
            Error,
            UnverifiedClientId
        }
    }
}
