/*
 * Provider list response reusing ProviderResponse's result enum, whose zero value is Default
 * rather than Success.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class GetProvidersResponse: BaseResponse
    {

        public List<Providers> Providers { get; set; }
        
        public ProviderResponse.ProviderResponseCodes ProviderResponseCode { get; set; }
    }
}
