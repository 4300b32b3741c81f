/*
 * Unviewed notification count, nullable so a missing count differs from zero; the static using
 * lets the nested result enum appear unqualified.
 */
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.NotificationResponse;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class GetNonViewedNotificationCountResponse: BaseResponse
    {
        public int? NonViewedCount { get; set; }

        public NotificationResponseCodes NotificationResponseCode { get; set; }

    }
}
