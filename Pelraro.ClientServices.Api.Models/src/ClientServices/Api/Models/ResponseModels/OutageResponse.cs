using Pelraro.Jalmenia.Client.Services.Models.Enumerations;

namespace Pelraro.ClientServices.Api.Models.ResponseModels
{
    public class OutageResponse: BaseResponse<string>
    {
        public bool? Result { get; }

        /// <summary>
        /// Status is true only for ResponseStatus.Ok; Data stays unset.
        /// </summary>
        public OutageResponse(ResponseStatus status, ErrorResponse error, bool? result)
        {
            Status = status == ResponseStatus.Ok;
            ResponseException = error;
            Result = result;
        }
    }
}
