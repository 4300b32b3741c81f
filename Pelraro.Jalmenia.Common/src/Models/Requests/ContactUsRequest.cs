using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the ContactUs service.
	///</summary>
    public class ContactUsRequest
	{
		/// <summary>
		/// Field names map to values; a duplicate key cannot be added, as the dictionary forbids
		/// it.
		/// </summary>
		public Dictionary<string, string> EmailFields { get; set; }
    }
}
