/*
 * Stored device record keyed by DeviceInstanceId, holding model, manufacturer, name, OS version,
 * platform, idiom and type, plus who created it and when.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.RequestHeader
{
	public class DeviceInstance
	{
		public Guid DeviceInstanceId { get; set; }
		public string ModelName { get; set; }
		public string ManufacturerName { get; set; }
		public string DeviceName { get; set; }
		public string OperatingSystemVersionNumber { get; set; }
		public string Platform { get; set; }
		public string Idiom { get; set; }
		public string DeviceType { get; set; }
		public DateTime CreateTimestamp { get; set; }
		public string CreateId { get; set; }
	}
}
