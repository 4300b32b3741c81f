/*
 * Holds a single string Value; no other members.
 */
namespace Pelraro.Jalmenia.Common.Models.DataProtection
{
    public class DataProtection
    {
        public string Value { get; set; }
    }
}
