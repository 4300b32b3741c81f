/*
 * Contract for any type exposing a readable and writable IsValid boolean.
 */
namespace Pelraro.Common.Mobile.Validation
{
    public interface IValidity
    {
        bool IsValid { get; set; }
    }
}
