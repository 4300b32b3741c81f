/*
 * Declares an asynchronous lookup of providers filtered by a clinic type string.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface IProviderService
    {
        Task<List<Providers>> GetProvidersList(string ClinicType);
    }
}
