/*
 * Response carrying a profile and its result code; GetFormattedResponse renders only that code as
 * one labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Profile;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a GetProfile service method.
	/// </summary>
	
	[Serializable]
	[DataContract]
	public class ProfileResponse : BaseResponse
	{
		[DataMember]
		public ProfileOutput Profile { get; set; }
		
		[DataMember]
		public ProfileResponseCodes ProfileResponseCode { get; set; }

		public ProfileResponse(): base() { }

		public override string GetFormattedResponse()
		{
			// Profile is left out; for a code whose ToString text is X, the result is "Profile
			// Response Code: X" plus Environment.NewLine.
			return string.Empty +
				   "Profile Response Code: " + ProfileResponseCode.ToString() + Environment.NewLine;
		}
	}
}
