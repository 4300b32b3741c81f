/*
 * Stores a report's XML text and PDF bytes under its transaction number.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportData
    {
        public Guid TransactionNumber { get; set; }
        public string XmlData { get; set; }
        public byte[] PdfData { get; set; }
    }
}
