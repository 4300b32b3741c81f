/*
 * Carries the result of a direct deposit lookup on top of BaseResponse: whether details exist, the
 * details, and a result code whose first value, Ok, is the enum's default.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Models.DirectDeposit;

public class GetDirectDepositInfoResponse : BaseResponse
{
    public enum GetDirectDepositInfoResponseCodes
    {
        Ok,
        InvalidRequest,
        VendorIdNotFound,
        Error
    }

    public bool IsDirectDepositExisting { get; set; }
    public DirectDepositInformation DirectDepositInformation { get; set; }
    public GetDirectDepositInfoResponseCodes GetDirectDepositInfoResponseCode { get; set; }
}
