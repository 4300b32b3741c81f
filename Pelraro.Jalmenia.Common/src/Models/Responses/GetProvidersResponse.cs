/*
 * Carries provider entries and a result code, and GetFormattedResponse writes the code as one
 * labelled line.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Providers;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetProvidersResponse : BaseResponse
    {
        public GetProvidersResponse() : base() { }

        /// <summary>
        /// The element type is Providers.Providers because the bare name resolves to the
        /// Models.Providers namespace; the list is null until assigned.
        /// </summary>
        [DataMember]
        public List<Providers.Providers> Providers { get; set; }

        [DataMember]
        public ProviderResponseCodes GetProvidersResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Get Providers Response Code: " + this.GetProvidersResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
