using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Responses;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the UserPreferences service.
	///</summary>
	public class UserPreferencesRequest
	{
		/// <summary>
		/// An int, so an unset category is sent as 0.
		/// </summary>
		public int CategoryId { get; set; }
		public string Code { get; set; }
	}
}
