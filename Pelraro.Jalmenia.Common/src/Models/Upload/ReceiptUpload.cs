/*
 * Implements IUpload with raw data bytes, their checksum and a source string.
 */
namespace Pelraro.Jalmenia.Common.Models.Upload
{
    public class ReceiptUpload:IUpload
    {
        public byte[] Data { get; set; }
        public byte[] CheckSum { get; set; }
        public string Source { get; set; }
    }
}
