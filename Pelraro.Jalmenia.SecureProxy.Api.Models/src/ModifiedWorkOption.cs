/*
 * Describes one modified work option as an industry code plus description text.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public class ModifiedWorkOption
    {
        public string IndustryCode { get; set; }
        public string ModifiedWorkDescription { get; set; }

    }
}
