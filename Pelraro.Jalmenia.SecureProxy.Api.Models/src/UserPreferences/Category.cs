namespace Pelraro.Jalmenia.SecureProxy.Api.Models.UserPreferences
{
    /// <summary>
    /// Represents user application category, contains application category id.
    /// </summary>
    public class Category
    {
        /// <summary>
        /// Gets or sets category id.
        /// </summary>
        public int CategoryId { get; set; }
    }
}
