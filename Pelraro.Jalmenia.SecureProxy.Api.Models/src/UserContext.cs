namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// User context model.
    /// </summary>
    public class UserContext
    {
        /// <summary>
        /// Gets or sets user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets user profile object id.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the okta uid.
        /// </summary>
        public string OktaUid { get; set; }
    }
}
