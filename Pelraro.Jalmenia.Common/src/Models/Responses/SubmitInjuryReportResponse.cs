/*
 * Injury report submission result holding the ClaimNumber and a code; GetFormattedResponse renders
 * only the code.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;


namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a SubmitInjuryReport service method.
	/// </summary>
	
	[Serializable]
	[DataContract]
	public class SubmitInjuryReportResponse : BaseResponse
	{
		[DataMember]
		public string ClaimNumber { get; set; }
		
		[DataMember]
		public SubmitInjuryReportResponseCodes SubmitInjuryReportResponseCode { get; set; }
		
		public override string GetFormattedResponse()
		{
			// ClaimNumber is not part of the text, and the line ends with Environment.NewLine.
			return string.Empty +
				   "Submit Direct Deposit Response Code: " + SubmitInjuryReportResponseCode.ToString() + Environment.NewLine;
		}
	}
}
