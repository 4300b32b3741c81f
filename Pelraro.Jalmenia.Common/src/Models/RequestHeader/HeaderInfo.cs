using System.Runtime.Serialization;
namespace Pelraro.Jalmenia.Common.Models.RequestHeader
{
	/// <summary>
	/// The request header named by RequestHeaderConstants.HeaderName; it carries the ClientInfo.
	/// </summary>
	[DataContract(Namespace=RequestHeaderConstants.HeaderNameSpace)]
	public class HeaderInfo
	{
		[DataMember]
		public ClientInfo ClientInfo { get; set; }
	}
}
