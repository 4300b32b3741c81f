namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Login credential entity consists of user name and password.
    /// </summary>
    public class LoginCredential
    {
        /// <summary>
        /// Gets or sets user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets password.
        /// </summary>
        public string Password { get; set; }
    }
}
