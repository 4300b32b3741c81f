/*
 * Direct deposit submission outcome as one nested code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class SubmitDirectDepositResponse: BaseResponse
    {
        public SubmitDirectDepositResponseCodes SubmitDirectDepositResponseCode { get; set; }

        public enum SubmitDirectDepositResponseCodes
        {
            /// <summary>
            /// Ok is zero and the default; NotAllowed follows Error at four.
            /// </summary>
            Ok,
            InvalidRequest,
            VendorIdNotFound,
            Error,
            NotAllowed
        }

    }
}
