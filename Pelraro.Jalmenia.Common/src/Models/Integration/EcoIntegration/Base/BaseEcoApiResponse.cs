/*
 * Common result shape for Eco API responses: a success flag, a message and an optional error.
 * ErrorDetail nests through details and innerError, and InnerError chains to further InnerError
 * objects, so an error tree can be any depth.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base
{
    public class BaseEcoApiResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public ErrorDetail Error { get; set; }
    }

    public class ErrorDetail
    {
        public string code { get; set; }

        public string message { get; set; }

        public string target { get; set; }

        public List<ErrorDetail> details { get; set; }

        public InnerError innerError { get; set; }
    }
    public class InnerError
    {
        public string message { get; set; }
        public InnerError innerError { get; set; }
    }
}
