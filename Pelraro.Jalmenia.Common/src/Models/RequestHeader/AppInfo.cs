using System.Runtime.Serialization;
namespace Pelraro.Jalmenia.Common.Models.RequestHeader
{
	/// <summary>
	/// The calling app's own details, sent in ClientInfo beside DeviceInfo.
	/// </summary>
	[DataContract(Namespace=RequestHeaderConstants.HeaderNameSpace)]
	public class AppInfo
	{
		[DataMember]
		public string PackageName { get; set; }
		[DataMember]
		public string Version { get; set; }
		[DataMember]
		public string BuildNumber { get; set; }
	}
}
