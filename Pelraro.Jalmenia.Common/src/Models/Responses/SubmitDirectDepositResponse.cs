/*
 * Direct deposit submission result with one code, which GetFormattedResponse renders as a labelled
 * line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a SubmitDirectDeposit service method.
	/// </summary>
	
	[Serializable]
	[DataContract]
	public class SubmitDirectDepositResponse : BaseResponse
	{
		[DataMember]
		public SubmitDirectDepositResponseCodes SubmitDirectDepositResponseCode { get; set; }
		
		public SubmitDirectDepositResponse() : base() { }

		public override string GetFormattedResponse()
		{
			// The result ends with Environment.NewLine, so lines from several responses can be
			// appended one after another without extra separators.
			return string.Empty +
				   "Submit Direct Deposit Response Code: " + SubmitDirectDepositResponseCode.ToString() + Environment.NewLine;
		}
	}
}
