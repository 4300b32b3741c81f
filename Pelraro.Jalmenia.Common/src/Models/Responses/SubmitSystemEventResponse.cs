/*
 * System event submission result: a Success flag and a SystemEventResponseCode, rendered as a
 * labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a SubmitSystemEvent service method.
	/// </summary>
	public class SubmitSystemEventResponse : BaseResponse
	{
		[DataMember]
		public bool Success { get; set; }
		
		[DataMember]
		public SystemEventResponseCode SystemEventResponseCode { get; set; }

		public override string GetFormattedResponse()
		{
			// Output is the label, the code's ToString text and Environment.NewLine; Success is
			// omitted.
			return string.Empty +
				   "System Event Form Response Code: " + SystemEventResponseCode.ToString() + Environment.NewLine;
		}
	}
}
