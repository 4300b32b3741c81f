/*
 * Implements IReceipt as a plain property bag. It records who sent a receipt image and from which
 * device and app, the image bytes with their checksum, and a note.
 */
using Pelraro.Jalmenia.Common.Models.Interfaces;

namespace Pelraro.Jalmenia.Common.Models.Upload
{
    public class Receipt:IReceipt
    {
        public string UserID { get; set; }
        public string SessionID { get; set; }
        public string ClaimNumber { get; set; }
        public byte[] ImageData { get; set; }
        public byte[] ImageCheckSum { get; set; }
        public string Note { get; set; }
        public string DeviceVersion { get; set; }
        public string DevicePlatform { get; set; }
        public string DeviceModel{ get; set; }
        public string AppVersion { get; set; }
        public string ImageSource { get; set; }
    }
}
