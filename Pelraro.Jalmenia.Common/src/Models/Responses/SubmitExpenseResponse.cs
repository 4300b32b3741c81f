/*
 * Expense submission result: a code plus a list of PaymentDetailResponse entries;
 * GetFormattedResponse renders only the code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Expense;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a SubmitExpense service method.
	/// </summary>
	
	[Serializable]
	[DataContract]
	public class SubmitExpenseResponse : BaseResponse
	{
		[DataMember]
		public SubmitExpenseResponseCodes SubmitExpenseResponseCode { get; set; }
		
		/// <summary>
		/// Null unless set, since no list is created by the constructor; check it before iterating.
		/// </summary>
		[DataMember]
		public List<PaymentDetailResponse> PaymentDetailResponses { get; set; }

		public SubmitExpenseResponse() : base() { }

		public override string GetFormattedResponse()
		{
			// Payment details are left out of the text; the line is the label, the code and a
			// newline.
			return string.Empty +
				   "Submit Expense Response Code: " + SubmitExpenseResponseCode.ToString() + Environment.NewLine;
		}
	}
}
