using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the GetRelatedCodes service.
	///</summary>
    public class GetRelatedCodesRequest
    {
        /// <summary>
        /// The two code types and the selected code are used together to ask for related codes.
        /// </summary>
        public CodeTypes CodeType1 { get; set; }

        public CodeTypes CodeType2 { get; set; }

        public string SelectedCode { get; set; }

    }

}
