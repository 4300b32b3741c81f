using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Notification service.
	///</summary>
	public class NotificationRequest
	{
		/// <summary>
		/// Takes the notification id as a string; no format is checked here.
		/// </summary>
		public string NotificationId { get; set; }

	}
}
