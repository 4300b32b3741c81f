/*
 * Primary-claim outcome carried in one nested code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class PrimaryClaimResponse : BaseResponse
    {
        public PrimaryClaimResponseCodes PrimaryClaimResponseCode { get; set; }

        public enum PrimaryClaimResponseCodes
            {
                /// <summary>
                /// Ok is zero, so an unset code reads as Ok.
                /// </summary>
                Ok,
                InvalidRequest,
                Error
            }
    }
}
