/*
 * Tax form reprint result holding a Success flag and a TaxFormResponseCode; the code is rendered
 * as a single labelled line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Models;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
	///<summary>
	/// Encapsulates the response from a ReprintTaxForm service method.
	/// </summary>
	public class ReprintTaxFormResponse : BaseResponse
	{
		[DataMember]
		public bool Success { get; set; }
		
		[DataMember]
		public TaxFormResponseCode ReprintTaxFormResponseCode { get; set; }
		
		public ReprintTaxFormResponse()
			: base() { }

		public override string GetFormattedResponse()
		{
			// Output is "Reprint Tax Form Response Code: " plus the code's ToString text and a
			// newline; Success is not shown.
			return string.Empty +
				   "Reprint Tax Form Response Code: " + ReprintTaxFormResponseCode.ToString() + Environment.NewLine;
		}
	}
}
