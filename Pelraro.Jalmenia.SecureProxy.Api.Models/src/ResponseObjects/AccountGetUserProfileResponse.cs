namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// AccountGetUserProfileResponse object, Contains a response codes and status calling AccountGetUserProfile service.
    /// </summary>
    public class AccountGetUserProfileResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets user profile infomation.
        /// </summary>
        public UserProfile UserProfile { get; set; }
    }
}
