/*
 * Plain property bag for one logged event. It holds the user and claim number the event concerns,
 * an event type as code and text, when the event happened, and create and last-update audit
 * stamps.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.SystemEvent
{
    public class SystemEvent
    {
        public string SystemEventId { get; set; }
        public string UserId { get; set; }
        public string ClaimNumber { get; set; }
        public string EventTypeCd { get; set; }
        public string EventTypeTxt { get; set; }
        public DateTime EventTimestamp { get; set; }
        public DateTime CreateTimestamp { get; set; }
        public string CreateId { get; set; }
        public DateTime LastUpdateTimestamp { get; set; }
        public string LastUpdateId { get; set; }
    }
}
