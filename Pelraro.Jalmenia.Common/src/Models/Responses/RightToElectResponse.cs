/*
 * Right-to-elect result holding only a code, which GetFormattedResponse renders as one labelled
 * line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	[Serializable]
	[DataContract]
	public class RightToElectResponse : BaseResponse
	{
		[DataMember]
		public RightToElectResponseCodes RightToElectResponseCode { get; set; }
		
		public RightToElectResponse() : base() { }

		public override string GetFormattedResponse()
		{
			// Writes the label, the code text and Environment.NewLine, in that order and with
			// nothing else.
			return string.Empty +
				   "Right To Elect Response Code: " + RightToElectResponseCode.ToString() + Environment.NewLine;
		}
	}
}
