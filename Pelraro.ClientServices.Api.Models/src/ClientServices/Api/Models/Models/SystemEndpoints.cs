/*
 * Holds identity and API hostname overrides as plain strings.
 */
namespace Pelraro.ClientServices.Api.Models.Models
{
    public class SystemEndpoints
    {
        public string IdHostnameOverride { get; set; }
        public string ApiHostnameOverride { get; set; }
    }
}
