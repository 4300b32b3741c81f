/*
 * Error entry that can hold further ErrorDetail entries in Details, forming a tree of any depth.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class ErrorDetail
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public string Target { get; set; }
        public List<ErrorDetail> Details { get; set; }
    }
}
