/*
 * Injury validation result holding InjuryValidationMessages plus a code; GetFormattedResponse
 * renders the code only.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Models.InjuryReport;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a ValidateInjury service method.
	/// </summary>
	[Serializable]
	[DataContract]
	public class ValidateInjuryResponse : BaseResponse
	{
		/// <summary>
		/// Null unless set; the messages are not part of the formatted text.
		/// </summary>
		[DataMember]
		public InjuryValidationMessages ValidationMessages { get; set; }
		
		[DataMember]
		public ValidateInjuryResponseCodes ValidateInjuryResponseCodes { get; set; }
		
		public ValidateInjuryResponse() : base() { }

		public override string GetFormattedResponse()
		{
			// The line is the label, the code's ToString text, then Environment.NewLine, so lines
			// from several responses can be appended directly.
			return string.Empty +
				   "Validate Injury Response Code: " + ValidateInjuryResponseCodes.ToString() + Environment.NewLine;
		}
	}
}
