using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Provider service.
	///</summary>
	[Serializable]
	[DataContract]
	public class GetDocumentRequest
	{
		[DataMember]
		public string UserId { get; set; }
		
		[DataMember]
		public string ClaimNumber { get; set; }

		[DataMember]
		public string DocumentId { get; set; }

		/// <summary>
		/// An int, so an unset version is 0 and is sent as 0.
		/// </summary>
		[DataMember]
		public int VersionNumber { get; set; }

		public GetDocumentRequest()
		{
		}
	}
}
