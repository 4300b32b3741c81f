using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for the communication support material.
    /// </summary>
    public interface ICommunicationSupportService
    {
        Task<List<Video>> GetMedia();
    }
}
