namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Receipt Image header and binary data
    /// </summary>
    public class ReceiptImage
    {
        /// <summary>
        /// User ID
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// Session ID
        /// </summary>
        public string SessionID { get; set; }

        /// <summary>
        /// Claim Discriminator
        /// </summary>
        public string ClaimNumber { get; set; }

        /// <summary>
        /// Note
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Captured Image in binary format
        /// </summary>
        public byte[] ImageData { get; set; }

        /// <summary>
        /// Captured Image checksum
        /// </summary>
        public byte[] ImageChecksum { get; set; }

        /// <summary>
        /// Captured Image source
        /// </summary>
        public string ImageSource { get; set; }

        /// <summary>
        /// DeviceVersion
        /// </summary>
        public string DeviceVersion { get; set; }

        /// <summary>
        /// DevicePlatform
        /// </summary>
        public string DevicePlatform { get; set; }

        /// <summary>
        /// DeviceModel
        /// </summary>
        public string DeviceModel { get; set; }

        /// <summary>
        /// AppVersion
        /// </summary>
        public string AppVersion { get; set; }
    }
}
