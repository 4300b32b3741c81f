/*
 * Subscription result with a code and an optional subscription date; GetFormattedResponse renders
 * the code only.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	[Serializable]
	[DataContract]
	public class SubscriptionResponse : BaseResponse
	{
		[DataMember]
		public SubscriptionResponseCodes SubscriptionResponseCode { get; set; }
		
		/// <summary>
		/// Nullable, so null means no subscription date was returned.
		/// </summary>
		[DataMember]
		public DateTime? DateSubscribed { get; set; }
		
		public SubscriptionResponse() : base() { }

		public override string GetFormattedResponse()
		{
			// The date is not shown in the line.
			return string.Empty +
				   "Subscription Response Code: " + SubscriptionResponseCode.ToString() + Environment.NewLine;
		}
	}
}
