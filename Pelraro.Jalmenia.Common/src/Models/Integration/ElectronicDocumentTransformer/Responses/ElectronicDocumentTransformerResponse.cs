/*
 * Transformer response with a Success flag and the produced document as bytes; the property shares
 * its name with the base class.
 */
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.ElectronicDocumentTransformer.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.ElectronicDocumentTransformer.Responses
{
    public class ElectronicDocumentTransformerResponse : ElectronicDocument
    {
        [DataMember]
        public bool Success { get; set; }
        [DataMember]
        public byte[] ElectronicDocument { get; set; }
    }
}
