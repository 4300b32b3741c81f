/*
 * Keeps a percentage entry as plain digits while it is being edited and as a formatted percent
 * once focus leaves. Focus strips minus signs, percent signs and commas. Each text change drops
 * minus signs and puts back the old text on a second decimal point, more than six whole digits or
 * more than two decimals. Unfocus parses the value with en-CA rules and appends "%". The entry's
 * MaxLength is captured on attach, lifted to int.MaxValue while the formatted text shows, and
 * restored on focus.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Common.Mobile.Behaviors;

public class InputMaskPercentageBehavior : Behavior<MaterialEntry>
{
    private readonly int _maxWholeDigits = 6;
    private readonly int _maxDecimalDigits = 2;
    private int _maxLength;

    protected override void OnAttachedTo(MaterialEntry bindable)
    {
        bindable.TextChanged += OnTextChanged;
        bindable.EntryFocused += OnFocused;
        bindable.EntryUnfocused += OnEntryUnfocused;
        // Saved before any unfocus formatting lifts the limit, so OnFocused can restore it.
        _maxLength = bindable.MaxLength;

        // Formats any text the entry already holds at attach time; the focus args are not read.
        OnEntryUnfocused(bindable, null);

        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(MaterialEntry bindable)
    {
        bindable.TextChanged -= OnTextChanged;
        bindable.EntryFocused -= OnFocused;
        bindable.EntryUnfocused -= OnEntryUnfocused;

        base.OnDetachingFrom(bindable);
    }

    private void OnFocused(object sender, FocusEventArgs e)
    {
        if (sender == null) return;

        var entry = (MaterialEntry)sender;

        if (!string.IsNullOrWhiteSpace(entry.Text))
        {
            // Detached around the assignment so OnTextChanged does not revalidate the stripped
            // text.
            entry.TextChanged -= OnTextChanged;
            entry.Text = Regex.Replace(entry.Text, @"[-%,]", "");
            entry.TextChanged += OnTextChanged;
        }

        entry.MaxLength = _maxLength;
    }

    private void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender == null || e.NewTextValue == null) return;

        var entry = (MaterialEntry)sender;
        string text = e.NewTextValue;
        // A leading point gets a zero, so ".5" becomes "0.5".
        if (text.StartsWith("."))
            text = "0" + text;

        text = Regex.Replace(text, @"[-]", "");

        int decimalPointCount = text.Count(c => c == '.');
        // With two points, as in "1.2.", the previous text is put back instead.
        entry.Text = decimalPointCount > 1 ? e.OldTextValue : text;

        var decimalText = Regex.Match(entry.Text, @"(\d*)\.?(\d*)");
        if (decimalText.Success)
        {
            // Group 1 holds the digits before the point: "1234567" has seven, over the limit of
            // six, and is reverted.
            if (decimalText.Groups.Count > 1 && decimalText.Groups[1].Value.Length > _maxWholeDigits)
                entry.Text = e.OldTextValue;

            // Group 2 holds the digits after the point: "12.345" has three and is reverted.
            if (decimalText.Groups.Count > 2 && decimalText.Groups[2].Value.Length > _maxDecimalDigits)
            {
                entry.Text = e.OldTextValue;
                return;
            }
        }
        else if (entry.Text.Length > _maxWholeDigits)
        {
            entry.Text = e.OldTextValue;
        }
    }

    private void OnEntryUnfocused(object sender, FocusEventArgs args)
    {
        if (sender == null) return;

        var entry = (MaterialEntry)sender;

        if (string.IsNullOrWhiteSpace(entry.Text)) return;

        // Lifted so the appended "%" is never cut off by the editing limit.
        entry.MaxLength = int.MaxValue;
        entry.TextChanged -= OnTextChanged;
        var input = Regex.Replace(entry.Text, @"[-%,]", "");
        if (!string.IsNullOrWhiteSpace(input))
        {
            var provider = new CultureInfo("en-CA");

            // If parsing fails, the text is left as it was and not stripped.
            if (decimal.TryParse(input, NumberStyles.Any, provider.NumberFormat, out decimal value))
            {                                
                // Decimal keeps its scale, so "12.50" shows as "12.50%".
                entry.Text = $"{value.ToString(provider)}%";
            }

        }
        entry.TextChanged += OnTextChanged;
    }
}
