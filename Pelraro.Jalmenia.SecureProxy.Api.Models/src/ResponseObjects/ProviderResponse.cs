/*
 * Provider result code, also used by the provider list response.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class ProviderResponse : BaseResponse
    {
        public ProviderResponseCodes ProviderResponseCode { get; set; }

        public enum ProviderResponseCodes
        {
            /// <summary>
            /// Default is zero; Success is one and NoProviderFound three.
            /// </summary>
            Default,
            Success,
            InvalidRequest,
            NoProviderFound,
            Error
        }
    }
}
