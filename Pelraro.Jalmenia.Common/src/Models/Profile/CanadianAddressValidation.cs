/*
 * Holds a Canadian address check result: the address as submitted (Old*), its corrected form
 * (Corrected*), message text and codes, and a validity flag.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Profile
{
	public class CanadianAddressValidation
	{
		public string OldLine1 { get; set; }
		public string OldLine2 { get; set; }
		public string OldCity { get; set; }
		public KeyValuePair<string, string> OldProvince{ get; set; }
		public string OldPostalCode { get; set; }

		public string CorrectedLine1 { get; set; }
		public string CorrectedLine2 { get; set; }
		public string CorrectedCity { get; set; }
		public KeyValuePair<string, string> CorrectedProvince { get; set; }
		public string CorrectedPostalCode { get; set; }

		/// <summary>
		/// Null unless set, since a new instance creates no list.
		/// </summary>
		public List<string> Messages { get; set; }
		public string ReturnMessage { get; set; }
		public string ReturnCode { get; set; }

		public bool IsValid { get; set; }
	}
}
