using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Forgot Password service.
	///</summary>
	public class ForgotPasswordRequest
	{
		public string UserName { get; set; }

		/// <summary>
		/// A non-nullable DateTime, so when it is not set it holds DateTime.MinValue rather than
		/// null.
		/// </summary>
		public DateTime DateOfBirth { get; set; }

	}
}
