/*
 * Response with the possible injuries and a nested result code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class GetPossibleInjuriesResponse : BaseResponse
    {
        public Injuries Injuries { get; set; }
        public GetPossibleInjuriesResponseCodes GetPossibleInjuriesResponseCode { get; set; }

        public enum GetPossibleInjuriesResponseCodes
        {
           
            Success =0,            
            /// <summary>
            /// Takes one, following Success at zero, so a new response reports Success until set.
            /// </summary>
            InvalidRequest          
        }
    }
}
