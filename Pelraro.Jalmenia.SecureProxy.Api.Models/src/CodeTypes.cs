/*
 * Three code-list categories with fixed, non-sequential numbers, so declaration order is not
 * numeric order.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public enum CodeTypes
    {
        Country = 36,
        PhoneTypes = 26,
        ProvincesAndStates = 23
    }
}
