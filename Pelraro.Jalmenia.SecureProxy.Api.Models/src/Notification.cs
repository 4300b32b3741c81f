using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Notification information stored in db in sql
    /// </summary>
    public class Notification
    {
        /// <summary>
        /// Notification Id, unique generated id
        /// </summary>
        public Guid NotificationId { get; set; }

        /// <summary>
        /// User Id  of the notification owner
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// Action taken to generate the notification
        /// </summary>
        public ActionCode ActionCode { get; set; }

        /// <summary>
        /// Type of the notification
        /// </summary>
        public NotificationTypeCode NotificationTypeCode { get; set; }


        /// <summary>
        /// Reference Keys used to generate notification information in json format
        /// </summary>
        public Dictionary<string, string> SourceReferenceKeyDat { get; set; }

        /// <summary>
        /// Source system initited any additional infoirmation requied to solve notification
        /// </summary>
        public SourceSystemCode SourceSystemCode { get; set; }

        /// <summary>
        /// Client viewed the notification
        /// </summary>
        public bool ViewedInd { get; set; }

        /// <summary>
        /// Client view the notification and completed all the action required
        /// </summary>
        public bool ReadInd { get; set; }

        /// <summary>
        /// Create date time
        /// </summary>
        public DateTime? CreateTimestamp { get; set; }

        /// <summary>
        /// CreateId
        /// </summary>
        public string CreateId { get; set; }

        /// <summary>
        /// LastupdateTimestamp
        /// </summary>
        public DateTime? LastUpdateTimestamp { get; set; }

        /// <summary>
        /// LasgtUpdateId
        /// </summary>
        public string LastUpdateId { get; set; }

    }
}
