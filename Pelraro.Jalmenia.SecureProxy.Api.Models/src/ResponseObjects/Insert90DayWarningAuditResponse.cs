/*
 * Audit insert response carrying only a nested result code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class Insert90DayWarningAuditResponse : BaseResponse
    {
        public Insert90DayWarningAuditResponseCodes Insert90DayWarningAuditResponseCode { get; set; }

        public enum Insert90DayWarningAuditResponseCodes
        {
            /// <summary>
            /// Ok is zero and the default; VendorIdNotFound is two, between InvalidRequest and
            /// Error.
            /// </summary>
            Ok,
            InvalidRequest,
            VendorIdNotFound,
            Error
        }

    }
}
