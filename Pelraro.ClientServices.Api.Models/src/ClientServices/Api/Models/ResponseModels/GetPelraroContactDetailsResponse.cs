/*
 * Wraps a single PelraroContactDetails object as a response body.
 */
using Pelraro.ClientServices.Api.Models.Models;

namespace Pelraro.ClientServices.Api.Models.ResponseModels
{
    public class GetPelraroContactDetailsResponse
    {
        public PelraroContactDetails PelraroContactDetails { get; set; }
    }
}
