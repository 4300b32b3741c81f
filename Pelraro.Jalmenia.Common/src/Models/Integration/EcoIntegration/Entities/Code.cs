/*
 * Coded value with a short and a long description and an integer category, reused by the client
 * entities.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class Code
    {
        public string CodeField { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        public int Category { get; set; }
    }
}
