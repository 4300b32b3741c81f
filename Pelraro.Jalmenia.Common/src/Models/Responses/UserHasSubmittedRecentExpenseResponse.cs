/*
 * Recent-expense check result: a boolean answer and a code whose property shares its type's plural
 * name; only the code is rendered.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a UserHasSubmittedRecentExpense service method.
	/// </summary>
	
	[Serializable]
	[DataContract]
	public class UserHasSubmittedRecentExpenseResponse : BaseResponse
	{
		[DataMember]
		public UserHasSubmittedRecentExpenseResponseCodes UserHasSubmittedRecentExpenseResponseCodes { get; set; }

		/// <summary>
		/// Defaults to false when not set, so false alone does not prove there is no recent
		/// expense; read it together with the code.
		/// </summary>
		[DataMember]
		public bool UserHasSubmittedRecentExpense { get; set; }


		public UserHasSubmittedRecentExpenseResponse() : base() { }

		public override string GetFormattedResponse()
		{
			return string.Empty +
				   "User Has Submitted Recent Expense Response Code: " + UserHasSubmittedRecentExpenseResponseCodes.ToString() + Environment.NewLine;
		}
	}
}
