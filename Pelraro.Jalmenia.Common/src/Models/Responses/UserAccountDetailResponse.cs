/*
 * Account detail result holding a UserAccountDetailOutput and a code; GetFormattedResponse renders
 * only the code, as a labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.UserAccountModels;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a GetUserAccountDetails service method.
	/// </summary>
	
	[Serializable]
	[DataContract]
	public class UserAccountDetailResponse : BaseResponse
	{
		/// <summary>
		/// Null unless set, so read it only after checking.
		/// </summary>
		[DataMember]
		public UserAccountDetailOutput UserAccountDetail { get; set; }
		[DataMember]
		public UserAccountDetailResponseCodes UserAccountDetailResponseCode { get; set; }
		
		public UserAccountDetailResponse() : base() { }

		public override string GetFormattedResponse()
		{
			// Account details never appear in the text: it holds only the label, the code and
			// Environment.NewLine.
			return string.Empty +
				   "UserAccountDetail Response Code: " + UserAccountDetailResponseCode.ToString() + Environment.NewLine;
		}
	}
}
