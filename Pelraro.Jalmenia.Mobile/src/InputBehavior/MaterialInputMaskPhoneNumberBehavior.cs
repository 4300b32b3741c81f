/*
 * Rewrites a MaterialEntry's text through Format on each change, from attach until detach. Format
 * strips non-digits and lays out 10 digits, or 11 starting with 1, as a phone number.
 */
using System.Text.RegularExpressions;
using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Jalmenia.Mobile.InputBehavior;

/// <summary>
/// Formats a North American phone number as it is typed: "(555) 555-0100", or
/// "+1 (555) 555-0100" with the country code; other digits are kept as typed.
/// </summary>
public class MaterialInputMaskPhoneNumberBehavior : Behavior<MaterialEntry>
{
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
        // Setting Text raises TextChanged again with the formatted text, and Format leaves that
        // text as it is, so the second pass sets no new value and the loop ends.
        if (string.IsNullOrWhiteSpace(e.NewTextValue) || e.NewTextValue == e.OldTextValue)
            return;
        ((MaterialEntry)sender).Text = Format(e.NewTextValue);
    }

    public static string Format(string value)
    {
        var digits = Regex.Replace(value, @"\D", string.Empty);
        // "15555550100" gives "+1 (555) 555-0100". Twelve digits, or eleven not starting with 1,
        // fall through to the text exactly as typed.
        if (digits.Length == 11 && digits[0] == '1')
            return Regex.Replace(digits, @"1(\d{3})(\d{3})(\d{4})", "+1 ($1) $2-$3");
        if (digits.Length == 10)
            return Regex.Replace(digits, @"(\d{3})(\d{3})(\d{4})", "($1) $2-$3");
        return value;
    }
}
