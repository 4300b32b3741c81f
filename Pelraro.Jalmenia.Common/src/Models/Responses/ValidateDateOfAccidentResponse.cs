/*
 * Date of accident validation result holding one code, which GetFormattedResponse renders as a
 * labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a ValidateDateOfAccident service method.
	/// </summary>
	[Serializable]
	[DataContract]
	public class ValidateDateOfAccidentResponse : BaseResponse
	{
		[DataMember]
		public ValidateDateOfAccidentResponseCodes ValidateDateOfAccidentResponseCodes { get; set; }
		
		public ValidateDateOfAccidentResponse() : base() { }

		public override string GetFormattedResponse()
		{
			// For a code whose ToString text is X, the result is "Validate Date of Accident
			// Response Code: X" followed by Environment.NewLine.
			return string.Empty +
				   "Validate Date of Accident Response Code: " + ValidateDateOfAccidentResponseCodes.ToString() + Environment.NewLine;
		}
	}
}
