using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Notification;


namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// Datacontract of the notification to be updated when the client takes action.
	///</summary>
    public class UpdateNotificationByActionReqRequest
    {
        /// <summary>
        /// Action and notification type together pick the notification to update.
        /// </summary>
        public ActionCode ActionCode { get; set; }
        public NotificationTypeCode NotificationType { get; set; }
    }
}
