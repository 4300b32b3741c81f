/*
 * Dashboard response built on the base response code. It carries named boolean flags and named
 * string items, both created through two-argument constructors. It also holds a nullable count of
 * unviewed notifications and a list of notifications that need action.
 */
using System;
using System.Collections.Generic;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class Flag
    {
        public string FlagName { get; set; }
        public bool Value { get; set; }

        /// <summary>
        /// There is no parameterless constructor, so every Flag must be created with both a name
        /// and a value.
        /// </summary>
        public Flag(string name, bool value)
        {
            this.FlagName = name;
            this.Value = value;
        }
    }

    public class AdditionalItem
    {
        public string ItemName { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// As with Flag, each AdditionalItem must be created with both a name and a value.
        /// </summary>
        public AdditionalItem(string name, string value)
        {
            this.ItemName = name;
            this.Value = value;
        }
    }

    public class DashboardGetDashboardResponse : BaseResponse
    {
        public List<Flag> Flags { get; set; }

        public List<AdditionalItem> AdditionalInfo { get; set; }

        /// <summary>
        /// Being nullable, the count can be left unset instead of reading as zero.
        /// </summary>
        public int? NonViewedNotificationCount { get; set; }

        public List<Notification> ActionRequiredList { get; set; }
    }
}
