/*
 * Address location check result: a flag for an address outside Alberta and an
 * AddressMatchResponseCodes value, rendered as a labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	[Serializable]
	[DataContract]
	public class ValidateAddressOutsideAlbertaResponse : BaseResponse
	{
		/// <summary>
		/// False by default, so an unset response reads as inside Alberta; check the code too.
		/// </summary>
		[DataMember]
		public bool IsAddressOutsideAlberta { get; set; }
		[DataMember]
		public AddressMatchResponseCodes AddressMatchResponseCodes { get; set; }
		
		public ValidateAddressOutsideAlbertaResponse() : base() { }
		
		public override string GetFormattedResponse()
		{
			return string.Empty +
		           "Validate Address Outside Alberta Response Code: " + AddressMatchResponseCodes.ToString() + Environment.NewLine;
		}
	}
}
