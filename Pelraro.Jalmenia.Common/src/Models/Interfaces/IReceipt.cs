namespace Pelraro.Jalmenia.Common.Models.Interfaces
{
    /// <summary>
    /// Receipt JALMENIA
    /// </summary>
    public interface IReceipt
    {
        /// <summary>
        /// Gets or sets the UserID
        /// </summary>
        string UserID { get; set; }

        /// <summary>
        /// Gets or sets the sessionID
        /// </summary>
        string SessionID { get; set; }

        /// <summary>
        /// Gets or sets the ClaimNumber
        /// </summary>
        string ClaimNumber { get; set; }

        /// <summary>
        /// Gets or sets the ImageData
        /// </summary>
        byte[] ImageData { get; set; }

        /// <summary>
        /// Gets or sets the ImageCheckSum
        /// </summary>
        byte[] ImageCheckSum { get; set; }

        /// <summary>
        /// Gets or sets the Note
        /// </summary>
        string Note { get; set; }

        /// <summary>
        /// Gets or sets the DeviceVersion
        /// </summary>
        string DeviceVersion { get; set; }

        /// <summary>
        /// Gets or sets the DevicePlatform
        /// </summary>
        string DevicePlatform { get; set; }

        /// <summary>
        /// Gets or sets the DeviceModel
        /// </summary>
        string DeviceModel { get; set; }

        /// <summary>
        /// Gets or sets the AppVersion
        /// </summary>
        string AppVersion { get; set; }

        /// <summary>
        /// Gets or sets the ImageSource
        /// </summary>
        string ImageSource { get; set; }
    }
}
