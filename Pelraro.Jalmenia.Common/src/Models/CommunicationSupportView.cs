/*
 * Data-contract record for one item of material: text fields, a sort Order, large and small
 * thumbnail bytes, and a Type. Every property is a DataMember, so DataContractSerializer carries
 * all of them, and Type holds "Video" unless the caller sets it.
 */
using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models
{
    // This class is for Communication Material in the mobile app

    [Serializable, DataContract]
    public class CommunicationSupportView
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Url { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public int Order { get; set; }
        [DataMember]
        public byte[] ThumbnailBig { get; set; }
        [DataMember]
        public byte[] ThumbnailSmall { get; set; }
        [DataMember]
        public string Type { get; set; } = "Video";
    }
}
