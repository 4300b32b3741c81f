/*
 * Registration result holding a Name and a code; GetFormattedResponse renders only the code, as a
 * labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	[Serializable]
	[DataContract]
	public class RegistrationResponse : BaseResponse
	{
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public RegistrationResponseCodes RegistrationResponseCode { get; set; }

		public RegistrationResponse(): base() { }

		public override string GetFormattedResponse()
		{
			// Yields "Registration Response Code: " followed by the code's ToString text and
			// Environment.NewLine; Name is not included.
			return string.Empty +
		           "Registration Response Code: " +
		           RegistrationResponseCode.ToString() + Environment.NewLine;
		}
	}
}
