/*
 * Plain record of a letter sent on a claim, with the sent and accident dates, a document id, a
 * form code and an integer version.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.Letters
{
    public class Letter
    {
        public DateTime LetterSentDate { get; set; }
        public string LetterName { get; set; }
        public string ClaimNumber { get; set; }
        public DateTime DateOfAccident { get; set; }
        public string DocumentId { get; set; }
        public string DocumentFormCode { get; set; }        
        public int VersionNumber { get; set; }
    }
}
