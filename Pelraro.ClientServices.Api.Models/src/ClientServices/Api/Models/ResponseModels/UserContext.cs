/*
 * Holds a session ID and a source IP address as strings.
 */
namespace Pelraro.ClientServices.Api.Models.ResponseModels
{
    public class UserContext
    {
        public string SessionId { get; set; }

        public string SourceIPAddress { get; set; }
    }
}
