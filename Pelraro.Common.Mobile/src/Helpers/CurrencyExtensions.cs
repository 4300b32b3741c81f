using System.Globalization;

namespace Pelraro.Common.Mobile.Helpers;

public static class CurrencyExtensions
{
    /// <summary>
    /// The amount in the current culture's currency format, which NumberStyles.Currency parses back.
    /// </summary>
    public static string ToCurrencyString(this decimal value) => value.ToString("C", CultureInfo.CurrentCulture);
}
