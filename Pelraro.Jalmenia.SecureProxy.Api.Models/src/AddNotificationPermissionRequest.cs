/*
 * Carries the single player identifier sent when adding a notification permission.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public class AddNotificationPermissionRequest
    {
        public string PlayerId { get; set; }
    }
}
