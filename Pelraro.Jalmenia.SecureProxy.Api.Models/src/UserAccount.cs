namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// User account model.
    /// </summary>
    public class UserAccount
    {
        /// <summary>
        /// Gets or sets user name.
        /// </summary>
        public string UserName { get; set; }
    }
}
