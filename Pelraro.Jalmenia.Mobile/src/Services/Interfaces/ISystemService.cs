/*
 * Declares the authentication and HTTP setup contract: authenticated and unauthenticated
 * HttpClient instances, token expiry and lifetime, Okta initialization from scratch or from a
 * refresh token, refresh-token revocation, and per-username endpoint configuration.
 */
using System.Diagnostics.CodeAnalysis;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface ISystemService
    {
        public System.Net.Http.HttpClient AuthHttpClient { get; }
        public System.Net.Http.HttpClient UnauthHttpClient { get; }
        public DateTime TokenExpiryDateTime { get; }
        public int TokenLifetime { get; }

        Task<bool> InitializeOkta();
        Task<bool> InitializeRefreshOkta(string refreshToken);
        Task RevokeRefresh(string refreshToken);
        void ResetTokenExpiry();
        Task GetEndpointConfiguration(string username);
        void ResetAuthHttpClient();
    }
}
