namespace Pelraro.Common.Mobile.Controls;

/// <summary>
/// Timings and sizes shared by the floating-label controls.
/// </summary>
internal static class MaterialControlConstants
{
    /// <summary>
    ///     The length of the animation for the hint and underline.
    /// </summary>
    internal const int AnimationLength = 100;

    /// <summary>
    ///     The easing of the animation for the hint and underline.
    /// </summary>
    internal static readonly Easing AnimationEasing = Easing.Linear;

    /// <summary>
    ///     The scale of the hint when floating.
    /// </summary>
    internal const double LabelScale = 0.8D;

    /// <summary>
    ///     The distance in the Y axis for the hint label to translate between focused and unfocused states.
    /// </summary>
    internal const int LabelTranslateY = -15;

    /// <summary>
    ///     The height of the bottom border for when a Material control is focused.
    /// </summary>
    internal const double BottomBorderHeightFocused = 2;

    /// <summary>
    ///     The height of the bottom border for when a Material control is unfocused.
    /// </summary>
    internal const double BottomBorderHeightUnfocused = 0.5;
}
