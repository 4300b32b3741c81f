/*
 * List of T5 tax forms with a nested result code.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class GetTaxFormListResponse : BaseResponse
    {
        public List<T5TaxForm> T5TaxForms { get; set; }
        public GetTaxFormListResponseCodes GetTaxFormListResponseCode { get; set; }

        public enum GetTaxFormListResponseCodes
        {
            /// <summary>
            /// Ok is zero and the default; the names match the treatment-plan codes, but the enum
            /// is a separate type.
            /// </summary>
            Ok,
            InvalidRequest,
            UnverifiedUser,
            Error
        }
    }
}
