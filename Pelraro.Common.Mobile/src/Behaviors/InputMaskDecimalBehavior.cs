using System.Text.RegularExpressions;
using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Common.Mobile.Behaviors;

/// <summary>
/// Keeps a number as it is typed: digits and one decimal point, with at most MaxWholeDigits
/// before the point and MaxDecimalDigits after it; a keystroke that breaks these is undone.
/// </summary>
public class InputMaskDecimalBehavior : Behavior<MaterialEntry>
{
    public int MaxWholeDigits { get; set; } = 6;

    public int MaxDecimalDigits { get; set; } = 2;

    protected override void OnAttachedTo(MaterialEntry bindable)
    {
        bindable.TextChanged += OnTextChanged;
        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(MaterialEntry bindable)
    {
        bindable.TextChanged -= OnTextChanged;
        base.OnDetachingFrom(bindable);
    }

    private void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender == null || string.IsNullOrEmpty(e.NewTextValue)) return;

        var entry = (MaterialEntry)sender;
        // A leading "." becomes "0." so ".5" is kept as "0.5".
        var text = e.NewTextValue.StartsWith(".") ? "0" + e.NewTextValue : e.NewTextValue;
        var number = Regex.Match(text, @"^(\d*)(\.(\d*))?$");
        if (!number.Success || number.Groups[1].Value.Length > MaxWholeDigits || number.Groups[3].Value.Length > MaxDecimalDigits)
        {
            entry.Text = e.OldTextValue;
            return;
        }

        if (text != e.NewTextValue)
            entry.Text = text;
    }
}
