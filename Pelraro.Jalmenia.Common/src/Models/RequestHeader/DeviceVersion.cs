/*
 * Per-device version record tied by DeviceInstanceId, with an integer VersionNumber unlike the
 * decimal one in DeviceApplicationVersion.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.RequestHeader
{
	public class DeviceVersion
	{
		public Guid DeviceInstanceId { get; set; }
		public int VersionNumber { get; set; }
		public string OperatingSystemVersionNumber { get; set; }
		public string DeviceName { get; set; }
		public DateTime CreateTimestamp { get; set; }
		public string CreateId { get; set; }
	}
}
