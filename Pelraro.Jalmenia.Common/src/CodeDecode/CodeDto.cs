/*
 * Holds one code-table entry (its category number, code, sort order, decodes of three lengths,
 * validity dates, status and locale) and inherits the XML serialize and deserialize helpers of
 * BaseXmlDto.
 */
using System;
using Pelraro.Jalmenia.ApplicationServices.DataAccess;

namespace Pelraro.Jalmenia.Common.CodeDecode
{
    public class CodeDto : BaseXmlDto
    {
        /// <summary>
        /// An int, so it can hold the category numbers listed in CodeCategoryConstants.
        /// </summary>
        public int Category { get; set; }
        public string Code { get; set; }
        public int SortOrder { get; set; }
        public string Decode { get; set; }
        public string ShortDecode { get; set; }
        public string LongDecode { get; set; }
        public DateTime DecodeEffectiveDate { get; set; }
        public DateTime DecodeExpiryDate { get; set; }
        public EffectiveDateDecodeStatus Status { get; set; }
        public string LocaleId { get; set; }
    }
}
