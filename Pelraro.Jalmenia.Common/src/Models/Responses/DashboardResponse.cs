/*
 * Carries dashboard state as two name-keyed lists: Flag pairs a name with a bool, and
 * AdditionalItem pairs a name with a string. DashboardResponse holds both lists beside a result
 * code and logs only the code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class Flag
    {
        [DataMember]
        public string FlagName { get; set; }

        [DataMember]
        public bool Value { get; set; }

        /// <summary>
        /// This is the only constructor, so code that builds a Flag must supply both the name and
        /// the value.
        /// </summary>
        public Flag(string name, bool value)
        {
            this.FlagName = name;
            this.Value = value;
        }
    }


    [Serializable]
    [DataContract]
    public class AdditionalItem
    {
        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// As with Flag, the name and the value are both required when the item is built.
        /// </summary>
        public AdditionalItem(string name, string value)
        {
            this.ItemName = name;
            this.Value = value;
        }
    }


    [Serializable]
    [DataContract]
    public class DashboardResponse : BaseResponse
    {
        public DashboardResponse() : base() { }

        [DataMember]
        public DashboardResponseCodes DashboardResponseCode { get; set; }

        /// <summary>
        /// A List allows two entries with the same FlagName, and nothing here rejects duplicates.
        /// </summary>
        [DataMember]
        public List<Flag> Flags { get; set; } = null;

        /// <summary>
        /// Null unless assigned, and it can also hold several items under one ItemName.
        /// </summary>
        [DataMember]
        public List<AdditionalItem> AdditionalInfo { get; set; } = null;

        public override string GetFormattedResponse()
        {
            return string.Empty + "Dasbboard Response Code: " + this.DashboardResponseCode.ToString() + System.Environment.NewLine;
        }

    }
}
