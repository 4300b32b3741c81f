/*
 * Client description carried with requests: app info, device info and free-form extra pairs, under
 * the same XML namespace string as RequestHeaderConstants.HeaderNameSpace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Pelraro.Jalmenia.Common.Models.RequestHeader
{
	[DataContract(Namespace="http://WorkerMobileApp.org")]
	public class ClientInfo
	{
		[DataMember]
		public AppInfo AppInfo { get; set; }
		[DataMember]
		public DeviceInfo DeviceInfo { get; set; }

		[DataMember]
		public IDictionary<string, string> AdditionalInfo { get; set; }
	}
}
