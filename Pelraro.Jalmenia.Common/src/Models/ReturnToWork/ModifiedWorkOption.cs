/*
 * Plain model of one modified work option tied to an industry code, with a display flag and audit
 * fields for creation and last update.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.ReturnToWork
{
    public class ModifiedWorkOption
    {
        public string IndustryCode { get; set; }

        public string ModifiedWorkDescription { get; set; }

        public bool DisplayIndicator { get; set; }

        public DateTime CreateTimestamp { get; set; }

        public string CreateId { get; set; }

        public DateTime LastUpdateTimestamp { get; set; }

        public string LastUpdateId { get; set; }
    }
}
