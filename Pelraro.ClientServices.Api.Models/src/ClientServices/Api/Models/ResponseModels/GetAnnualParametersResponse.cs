/*
 * Wraps a single AnnualParameters object as a response body.
 */
using Pelraro.ClientServices.Api.Models.Models;

namespace Pelraro.ClientServices.Api.Models.ResponseModels
{
    public class GetAnnualParametersResponse
    {
        public AnnualParameters AnnualParameters { get; set; }
    }
}
