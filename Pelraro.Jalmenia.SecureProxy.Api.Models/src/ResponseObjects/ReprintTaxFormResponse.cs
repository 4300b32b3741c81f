/*
 * Tax form reprint outcome as a Success flag and a code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class ReprintTaxFormResponse : BaseResponse
    {
        public bool Success { get; set; }
        public ReprintTaxFormResponseCodes ReprintTaxFormResponseCode { get; set; }

        public enum ReprintTaxFormResponseCodes
        {
            /// <summary>
            /// Ok is zero and the default; ReprintAlreadyRequested follows Error at four.
            /// </summary>
            Ok,
            InvalidRequest,
            UnverifiedUser,
            Error,
            ReprintAlreadyRequested
        }
    }
}
