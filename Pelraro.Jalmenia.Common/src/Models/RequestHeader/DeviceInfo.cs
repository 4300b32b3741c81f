/*
 * Device details sent by the client in the same XML namespace as ClientInfo. Each string is a
 * free-form value, and AdditionalInfo holds any extra pairs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Pelraro.Jalmenia.Common.Models.RequestHeader
{
	[DataContract(Namespace="http://WorkerMobileApp.org")]
	public class DeviceInfo
	{
		[DataMember]
		public string Model { get; set; }
		[DataMember]
		public string Manufacturer { get; set; }
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public string Version { get; set; }
		[DataMember]
		public string VersionString { get; set; }
		[DataMember]
		public string Platform { get; set; }
		[DataMember]
		public string Idiom { get; set; }
		[DataMember]
		public string DeviceType { get; set; }

		/// <summary>
		/// Null when the client sends no extra pairs.
		/// </summary>
		[DataMember]
		public IDictionary<string, string> AdditionalInfo { get; set; }
	}
}
