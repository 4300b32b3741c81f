using System.Net;
using System.Text;
using Newtonsoft.Json;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// Posts a request object as JSON to a route of the secure proxy API and reads its response
    /// object; the app's services are built on it. A refused sign-in (401) is raised as
    /// UnauthorizedAccessException, which the view models turn into the sign-in page.
    /// </summary>
    public abstract class ApiService
    {
        protected ISystemService SystemService { get; }
        private readonly INetworkCancellationService _networkCancellationService;

        protected ApiService(ISystemService systemService, INetworkCancellationService networkCancellationService)
        {
            SystemService = systemService;
            _networkCancellationService = networkCancellationService;
        }

        protected Task<TResponse> PostAsync<TResponse>(string route, object request = null)
        {
            return PostAsync<TResponse>(SystemService.AuthHttpClient, route, request);
        }

        protected async Task<TResponse> PostAsync<TResponse>(HttpClient client, string route, object request)
        {
            var body = new StringContent(JsonConvert.SerializeObject(request ?? new object()), Encoding.UTF8, "application/json");
            using var response = await client.PostAsync(route, body, _networkCancellationService.GetCurrentToken());
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                throw new UnauthorizedAccessException(route);
            }
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<TResponse>(await response.Content.ReadAsStringAsync());
        }
    }
}
