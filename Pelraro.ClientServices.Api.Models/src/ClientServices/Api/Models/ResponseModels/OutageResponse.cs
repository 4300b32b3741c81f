using Pelraro.Jalmenia.Client.Services.Models.Enumerations;

namespace Pelraro.ClientServices.Api.Models.ResponseModels
{
    public class OutageResponse: BaseResponse<string>
    {
        public bool? Result { get; }

        /// <summary>
        /// Chains to the parameterless base constructor, so Status starts true and Data stays
        /// unset.
        /// </summary>
        public OutageResponse(ResponseStatus status, ErrorResponse error, bool? result)
        {
            Result = result;
        }
    }
}
