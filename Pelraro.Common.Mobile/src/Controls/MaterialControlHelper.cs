/*
 * Derives a hint label's X offset from its width: a width of 100 gives -100 × 0.2 / 2 = -10.
 */
namespace Pelraro.Common.Mobile.Controls;

internal class MaterialControlHelper
{
    internal static double CalculateLabelTranslateX(double labelWidth) =>
        ((labelWidth * -1) * (1 - MaterialControlConstants.LabelScale)) / 2;
}
