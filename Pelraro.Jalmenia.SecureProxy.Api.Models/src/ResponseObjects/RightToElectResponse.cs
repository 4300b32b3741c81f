/*
 * Right-to-elect outcome as one nested code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class RightToElectResponse : BaseResponse
    {
        public RightToElectResponseCodes RightToElectResponseCode { get; set; }

        public enum RightToElectResponseCodes
        {
            /// <summary>
            /// Default is zero and Success one; IntegrationFailed comes last at five.
            /// </summary>
            Default,
            Success,
            InvalidRequest,
            UnverifiedClientId,
            InvalidClaimNumber,
            IntegrationFailed
        }
    }
}
