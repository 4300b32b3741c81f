/*
 * Application version record for a device, linked by DeviceInstanceId, with a decimal version,
 * package, build and creation stamp.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.RequestHeader
{
	public class DeviceApplicationVersion
	{
		public Guid DeviceInstanceId { get; set; }
		public decimal VersionNumber { get; set; }
		public string PackageName { get; set; }
		public string BuildNumber { get; set; }
		public DateTime CreateTimestamp { get; set; }
		public string CreateId { get; set; }
	}
}
