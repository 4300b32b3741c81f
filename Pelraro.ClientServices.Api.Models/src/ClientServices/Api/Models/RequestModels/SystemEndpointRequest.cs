/*
 * Carries only a username, as the input for a system endpoint lookup.
 */
namespace Pelraro.ClientServices.Api.Models.RequestModels
{
    public class SystemEndpointRequest
    {
        public string Username { get; set; }
    }
}
