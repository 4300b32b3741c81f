namespace Pelraro.Jalmenia.Common.Models
{
    /// <summary>
    /// upload interface
    /// </summary>
    public interface IUpload
    {
        /// <summary>
        /// Gets or sets the Data
        /// </summary>
        byte[] Data { get; set; }

        /// <summary>
        /// Gets or sets the CheckSum
        /// </summary>
        byte[] CheckSum { get; set; }

        /// <summary>
        /// Gets or sets the Source
        /// </summary>
        string Source { get; set; }
    }
}
