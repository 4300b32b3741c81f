/*
 * Request carrying only a PlayerId for the notification permission call.
 */
using System.Diagnostics.CodeAnalysis;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
    public class AddNotificationPermissionRequest 
    {
        public string PlayerId { get; set; }
    }
}
