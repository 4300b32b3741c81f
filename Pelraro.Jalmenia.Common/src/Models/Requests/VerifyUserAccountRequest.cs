using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the VerifyUserAccount service.
	///</summary>
	public class VerifyUserAccountRequest
	{
		public string ClaimNumber { get; set; }
		
		/// <summary>
		/// Both dates are non-nullable, so unset ones hold DateTime.MinValue.
		/// </summary>
		public DateTime DateOfAccident { get; set; }

		public DateTime DateOfBirth { get; set; }
    }
}
