/*
 * Remind-me-later result with two flags and a ModifiedWorkOptionsResponseCodes value, the same
 * code type and label that SubmitModifiedWorkResponse uses.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	[Serializable]
	[DataContract]
	public class RemindMeLaterResponse : BaseResponse
	{
		[DataMember]
		public bool CanUserRemindMeLater { get; set; }
		
		[DataMember]
		public bool Success { get; set; }
		
		[DataMember]
		public ModifiedWorkOptionsResponseCodes ModifiedWorkOptionsResponseCode { get; set; }

		public override string GetFormattedResponse()
		{
			// Only the code is rendered; CanUserRemindMeLater and Success do not appear in the
			// line.
			return string.Empty +
				   "Modified Work Options Response Code: " + ModifiedWorkOptionsResponseCode.ToString() + Environment.NewLine;
		}
	}
}
