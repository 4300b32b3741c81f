/*
 * Declares asynchronous retrieval of a tax form list and a T5 tax form reprint request, the
 * reprint reporting success as a bool.
 */
using System.Diagnostics.CodeAnalysis;
using Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface ITaxService
    {
        Task<GetTaxFormListResponse> GetTaxFormList();
        Task<bool> ReprintT5TaxForm(ReprintTaxFormRequest request);
    }
}
