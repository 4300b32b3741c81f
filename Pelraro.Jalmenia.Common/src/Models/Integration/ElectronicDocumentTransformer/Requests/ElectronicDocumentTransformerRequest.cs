/*
 * Request for the electronic document transformer: a file name, the file as raw bytes, and text
 * for left, right and centre barcodes.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.ElectronicDocumentTransformer.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.ElectronicDocumentTransformer.Requests
{
    public class ElectronicDocumentTransformerRequest : ElectronicDocument
    {
        [DataMember]
        public string FileName { get; set; }
        /// <summary>
        /// The whole file is held in memory and sent in full inside the message.
        /// </summary>
        [DataMember]
        public byte[] FileBytes { get; set; }
        [DataMember]
        public string BarcodeLeft { get; set; }
        [DataMember]
        public string BarcodeRight { get; set; }
        [DataMember]
        public string BarcodeCenter { get; set; }
    }
}
