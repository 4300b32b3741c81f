using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class CanadianAddressValidation
    {
        public string OldLine1 { get; set; }
        public string OldLine2 { get; set; }
        public string OldCity { get; set; }
        public Code OldProvince { get; set; }
        public string OldPostalCode { get; set; }
        public string CorrectedLine1 { get; set; }
        public string CorrectedLine2 { get; set; }
        public string CorrectedCity { get; set; }
        public Code CorrectedProvince { get; set; }
        public string CorrectedPostalCode { get; set; }
        /// <summary>
        /// The list is not initialised here, so it stays null until a caller assigns it.
        /// </summary>
        public List<string> Messages { get; set; }
        public string ReturnMessage { get; set; }
        public string ReturnCode { get; set; }
        public bool IsValid { get; set; }
    }
}
