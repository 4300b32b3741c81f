/*
 * Right-to-elect id with an optional transaction number, signature bytes and PDF bytes.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportRightToElectWMS
    {
        public string RightToElectId { get; set; }
        public Guid? TransactionNumber { get; set; }
        public byte[] SignatureChar { get; set; }
        public byte[] RightToElectPdf { get; set; }
    }
}
