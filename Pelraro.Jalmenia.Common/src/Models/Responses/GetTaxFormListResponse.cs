/*
 * Carries a list of T5TaxForm entries and a tax form result code, and GetFormattedResponse logs
 * only the code.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.TaxForm;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    public class GetTaxFormListResponse : BaseResponse
    {
        [DataMember]
        public List<T5TaxForm> T5TaxForms { get; set; }

        [DataMember]
        public TaxFormResponseCode TaxFormResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            // The label is a fixed literal, and the form list is not written.
            return string.Empty + "Reprint Tax Form Response Code: " + this.TaxFormResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
