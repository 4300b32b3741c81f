/*
 * Builds a BaseResponse that carries one SystemEndpoints value.
 */
using Pelraro.ClientServices.Api.Models.Models;

namespace Pelraro.ClientServices.Api.Models.ResponseModels
{
    public class SystemEndpointResponse : BaseResponse<SystemEndpoints>
    {
        public SystemEndpointResponse(SystemEndpoints endpoints, Exception ex = null) : base(ex)
        {
            // Data always holds exactly one item, even when endpoints is null or ex is set.
            this.Data = new List<SystemEndpoints> { endpoints };
        }
    }
}
