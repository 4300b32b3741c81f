/*
 * One preference entry, identified by a code and a category, with an untyped value.
 */
namespace Pelraro.Jalmenia.Common.Models
{
    public class UserPreference
    {
        public string CategoryDescription { get; set; }
        public string Code { get; set; }
        public object PreferenceData { get; set; }
    }
}
