/*
 * User preferences result holding a code plus a list of UserPreference items; GetFormattedResponse
 * renders the code only.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Responses;


namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a GetUserPreferences service method.
	/// </summary>
	[Serializable]
	[DataContract]
	public class UserPreferencesResponse : BaseResponse
	{
		[DataMember]
		public UserPreferencesResponseCodes UserPreferencesResponseCode { get; set; }
		
		/// <summary>
		/// Null unless set, since a new response holds no list; check it before iterating.
		/// </summary>
		[DataMember]
		public List<UserPreference> UserPreferences { get; set; }
		
		public UserPreferencesResponse(): base() { }

		public override string GetFormattedResponse()
		{
			// The line is "User Preferences Response Code: ", the code text and a newline.
			return string.Empty +
					"User Preferences Response Code: " + UserPreferencesResponseCode.ToString() + Environment.NewLine;
		}
	}
}
