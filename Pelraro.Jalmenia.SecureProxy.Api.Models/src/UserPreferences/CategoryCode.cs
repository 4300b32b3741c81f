namespace Pelraro.Jalmenia.SecureProxy.Api.Models.UserPreferences
{
    /// <summary>
    /// Represents application category with a code.
    /// </summary>
    public class CategoryCode : Category
    {
        /// <summary>
        /// Gets or sets code.
        /// </summary>
        public string Code { get; set; }
    }
}
