/*
 * Holds a receipt's raw bytes, a checksum byte array and a source label.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public class ReceiptUpload
    {

        public byte[] Data { get; set; }

        public byte[] CheckSum { get; set; }

        public string Source { get; set; }
    }
}
