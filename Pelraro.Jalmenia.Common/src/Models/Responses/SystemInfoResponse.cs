/*
 * System info result holding a code and a Version string; only the code goes into the formatted
 * line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a GetSystemInfo service method.
	/// </summary>
	[Serializable]
	[DataContract]
	public class SystemInfoResponse : BaseResponse
	{
		[DataMember]
		public SystemInfoResponseCodes SystemInfoResponseCode { get; set; }
		/// <summary>
		/// Plain string, so any version format passes through unparsed.
		/// </summary>
		[DataMember]
		public string Version { get; set; }

		public SystemInfoResponse() : base() { }

		public override string GetFormattedResponse()
		{
			// The line is the label, the code text and Environment.NewLine; Version is left out.
			return string.Empty +
				   "System Info Response Code: " + SystemInfoResponseCode.ToString() + Environment.NewLine;
		}
	}
}
