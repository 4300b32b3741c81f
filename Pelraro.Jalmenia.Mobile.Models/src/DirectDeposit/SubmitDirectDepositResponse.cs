/*
 * Carries the result of a direct deposit submission; Ok is the first enum value, so a code that is
 * never set reads as Ok.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Models.DirectDeposit;

public class SubmitDirectDepositResponse : BaseResponse
{
    public enum SubmitDirectDepositResponseCodes
    {
        Ok,
        InvalidRequest,
        VendorIdNotFound,
        Error
    }

    public SubmitDirectDepositResponseCodes SubmitDirectDepositResponseCode { get; set; }
}
