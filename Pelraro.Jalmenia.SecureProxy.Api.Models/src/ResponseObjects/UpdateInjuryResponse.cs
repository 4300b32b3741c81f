/*
 * Injury update outcome as a Success flag and a code whose zero, default value is Ok.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class UpdateInjuryResponse : BaseResponse
    {
        public bool Success { get; set; }
        public UpdateInjuryResponseCodes UpdateInjuryResponseCode { get; set; }

        public enum UpdateInjuryResponseCodes
        {
            Ok,
            UnverifiedUser,
            Error
        }
    }
}
