using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Okta.Maui;
using Pelraro.ClientServices.Api.Models.RequestModels;
using Pelraro.ClientServices.Api.Models.ResponseModels;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Settings;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The HTTP clients the services call the secure proxy API with, and the sign-in's tokens: the
    /// signed-in client carries the access token the identity provider's client holds, and the
    /// token's expiry is kept so a resumed app can tell that the sign-in has run out.
    /// </summary>
    public class SystemService : ISystemService
    {
        private HttpClient _authHttpClient;
        private HttpClient _unauthHttpClient;
        private string _apiBaseAddress;

        public HttpClient AuthHttpClient => _authHttpClient ??= CreateClient(OktaContext.Current.StateManager?.AccessToken);

        public HttpClient UnauthHttpClient => _unauthHttpClient ??= CreateClient(null);

        public DateTime TokenExpiryDateTime { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// The access token's lifetime in seconds.
        /// </summary>
        public int TokenLifetime { get; private set; }

        private static OidcClient OidcClient => OktaContext.Current.OidcClient;

        /// <summary>
        /// Takes up the tokens of the sign-in that just happened; false when there are none.
        /// </summary>
        public Task<bool> InitializeOkta()
        {
            var state = OktaContext.Current.StateManager;
            if (state == null || !state.IsAuthenticated)
            {
                return Task.FromResult(false);
            }
            TokenLifetime = state.ExpiresIn;
            TokenExpiryDateTime = state.Expires.LocalDateTime;
            ResetAuthHttpClient();
            return Task.FromResult(true);
        }

        public async Task<bool> InitializeRefreshOkta(string refreshToken)
        {
            await OidcClient.RefreshAsync(refreshToken);
            return await InitializeOkta();
        }

        public async Task RevokeRefresh(string refreshToken)
        {
            if (!string.IsNullOrEmpty(refreshToken))
            {
                await OidcClient.RevokeAsync(refreshToken);
            }
        }

        public void ResetTokenExpiry()
        {
            TokenExpiryDateTime = DateTime.MinValue;
        }

        /// <summary>
        /// Asks which servers this user is served by; an override replaces the launch setting.
        /// </summary>
        public async Task GetEndpointConfiguration(string username)
        {
            var body = new StringContent(JsonConvert.SerializeObject(new SystemEndpointRequest { Username = username }), Encoding.UTF8, "application/json");
            using var response = await UnauthHttpClient.PostAsync("api/System/GetEndpointConfiguration", body);
            response.EnsureSuccessStatusCode();
            var endpoints = JsonConvert.DeserializeObject<SystemEndpointResponse>(await response.Content.ReadAsStringAsync())?.Data?.FirstOrDefault();

            _apiBaseAddress = string.IsNullOrEmpty(endpoints?.ApiHostnameOverride) ? null : endpoints.ApiHostnameOverride;
            OktaContext.Current.OidcClient.Config.OktaDomain = string.IsNullOrEmpty(endpoints?.IdHostnameOverride) ? LaunchSettings.OktaDomain : endpoints.IdHostnameOverride;
            _unauthHttpClient = null;
            ResetAuthHttpClient();
        }

        public void ResetAuthHttpClient()
        {
            _authHttpClient = null;
        }

        private HttpClient CreateClient(string accessToken)
        {
            var baseAddress = _apiBaseAddress ?? LaunchSettings.ApiBaseAddress;
            var client = new HttpClient
            {
                BaseAddress = new Uri(baseAddress.TrimEnd('/') + "/"),
                Timeout = TimeSpan.FromSeconds(ConfigSettings.HttpClientDefaultTimeout),
            };
            if (accessToken != null)
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            }
            return client;
        }
    }
}
