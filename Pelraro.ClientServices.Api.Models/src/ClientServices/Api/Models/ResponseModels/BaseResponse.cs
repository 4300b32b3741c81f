/*
 * Generic response envelope holding a success flag, a list of data items and an optional error
 * built from an exception.
 */
namespace Pelraro.ClientServices.Api.Models.ResponseModels
{
    public class BaseResponse<T>
    {
        public BaseResponse()
        {
            Init(true);
        }

        /// <summary>
        /// Status is true only when ex is null; otherwise ResponseException wraps it and Status is
        /// false; Data stays null here.
        /// </summary>
        public BaseResponse(Exception ex)
        {
            Init(ex == null);

            ResponseException = ex == null
                ? null
                : new ErrorResponse(ex);
        }

        public bool Status { get; set; }
        public List<T> Data { get; set; }

        private void Init(bool status = true)
        {
            Status = status;
        }

        public ErrorResponse? ResponseException { get; set; }
    }
}
