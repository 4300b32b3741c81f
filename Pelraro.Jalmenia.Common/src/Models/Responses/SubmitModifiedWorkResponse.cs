/*
 * Modified work submission result: a Success flag and a ModifiedWorkOptionsResponseCodes value,
 * rendered with the same label as RemindMeLaterResponse.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	[Serializable]
	[DataContract]
	public class SubmitModifiedWorkResponse : BaseResponse
	{
		[DataMember]
		public bool Success { get; set; }
		
		[DataMember]
		public ModifiedWorkOptionsResponseCodes ModifiedWorkOptionsResponseCode { get; set; }

		public override string GetFormattedResponse()
		{
			// Only the code appears; Success is not included.
			return string.Empty +
				   "Modified Work Options Response Code: " + ModifiedWorkOptionsResponseCode.ToString() + Environment.NewLine;
		}
	}
}
