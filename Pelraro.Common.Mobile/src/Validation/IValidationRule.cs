/*
 * Generic rule contract: Check tests a T value; ValidationMessage holds its text.
 */
namespace Pelraro.Common.Mobile.Validation
{
    public interface IValidationRule<T>
    {
        string ValidationMessage { get; set; }
        bool Check(T value);
    }
}
