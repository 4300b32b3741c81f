/*
 * Plain data contract holding a status flag, a list of strings and a detail string; unlike its
 * neighbours it has no base response and no formatted output.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetMessageDetailsResponse
    {
        [DataMember]
        public bool bStatus { get; set; }

        [DataMember]
        public List<string> exReturn { get; set; }

        [DataMember]
        public string sMessageDetail { get; set; }
    }
}
