/*
 * Ties a username to an identity hostname and an API hostname.
 */
namespace Pelraro.ClientServices.Api.Models.Models
{
    public class EndpointOverride
    {
        public string Username { get; set; }
        public string IdHostname { get; set; }
        public string ApiHostname { get; set; }
    }
}
