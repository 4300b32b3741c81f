using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the injury report service.
	///</summary>
    public class InjuryReportRequest
    {
        public string NatureOfInjury { get; set; }

        public string PartOfBody { get; set; }

        /// <summary>
        /// Non-nullable; when not set it holds DateTime.MinValue.
        /// </summary>
        public DateTime DateOfAccident { get; set; }

    }
}
