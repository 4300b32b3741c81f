/*
 * Injury update result carrying just an UpdateInjuryResponseCode, which GetFormattedResponse
 * renders as one labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	[Serializable]
	[DataContract]
	public class UpdateInjuryResponse : BaseResponse
	{
		[DataMember]
		public UpdateInjuryResponseCode UpdateInjuryResponseCode { get; set; }
		
		public UpdateInjuryResponse() : base() { }

		public override string GetFormattedResponse()
		{
			// With nothing else in the response, this line holds its whole content.
			return string.Empty +
				   "Update Injury Response Code: " + UpdateInjuryResponseCode.ToString() + Environment.NewLine;
		}
	}
}
