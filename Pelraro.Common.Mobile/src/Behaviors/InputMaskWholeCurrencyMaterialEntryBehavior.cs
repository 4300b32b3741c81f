/*
 * Shows a currency entry as a whole en-CA dollar amount, such as "$1,235", when not focused, and
 * as bare digits while it is being edited. Focus strips minus signs, dollar signs, commas and
 * points. Each change drops those symbols except the point, and puts back the old text on a second
 * point, too many whole digits or more than two decimals. Unfocus parses the text, rounds it to a
 * whole number and formats it with "C0". This formatting also runs once on attach for any text
 * already present.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Common.Mobile.Behaviors;

public class InputMaskWholeCurrencyMaterialEntryBehavior : Behavior<MaterialEntry>
{
    private int _maxWholeDigits = 15;
    private readonly int _maxDecimalDigits = 2;

    protected override void OnAttachedTo(MaterialEntry bindable)
    {
        bindable.EntryFocused += OnFocused;
        bindable.EntryUnfocused += OnEntryUnfocused;
        bindable.TextChanged += OnTextChanged;

        // The entry's MaxLength, when set, is used as the cap on whole digits, overriding the default of 15.
        if (bindable.MaxLength > 0) _maxWholeDigits = bindable.MaxLength;

        // Runs the unfocus formatting on the initial text; the args are not used.
        OnEntryUnfocused(bindable, null);

        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(MaterialEntry bindable)
    {
        bindable.EntryFocused -= OnFocused;
        bindable.EntryUnfocused -= OnEntryUnfocused;
        bindable.TextChanged -= OnTextChanged;

        base.OnDetachingFrom(bindable);
    }

    private void OnFocused(object sender, FocusEventArgs e)
    {
        if (sender == null)
        {
            return;
        }

        var entry = (MaterialEntry)sender;

        if (!string.IsNullOrWhiteSpace(entry.Text))
        {
            entry.TextChanged -= OnTextChanged;
            // Points are removed too, since the unfocused text never has decimals: "$1,235"
            // becomes "1235".
            entry.Text = Regex.Replace(entry.Text, @"[-$,\.]", "");
            entry.TextChanged += OnTextChanged;
        }
    }

    private void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender == null)
        {
            return;
        }

        var entry = (MaterialEntry)sender;

        // Checks the entry's current text, so a change to blank returns before NewTextValue is
        // read.
        if (string.IsNullOrWhiteSpace(entry.Text))
        {
            return;
        }

        var text = e.NewTextValue;
        if (text.StartsWith("."))
        {
            text = "0" + text;
        }

        text = Regex.Replace(text, @"[-$,]", "");

        var decimalPointCount = text.Count(c => c == '.');
        // A second point puts the old text back.
        entry.Text = decimalPointCount > 1 ? e.OldTextValue : text;

        var decimalText = Regex.Match(entry.Text, @"(\d*)\.?(\d*)");

        if (decimalText.Success)
        {
            // Digits before the point are capped by _maxWholeDigits, which is 15 unless MaxLength
            // set it on attach.
            if (decimalText.Groups.Count > 1 && decimalText.Groups[1].Value.Length > _maxWholeDigits)
            {
                entry.Text = e.OldTextValue;
            }

            // More than two digits after the point reverts the change, as in "5.123".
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
        if (sender == null)
        {
            return;
        }

        var entry = (MaterialEntry)sender;

        if (string.IsNullOrWhiteSpace(entry.Text))
        {
            return;
        }

        // Lifted so the dollar sign and group commas are not cut off.
        entry.MaxLength = int.MaxValue;

        entry.TextChanged -= OnTextChanged;
        // Minus signs are dropped, so the amount shown is never negative.
        var input = Regex.Replace(entry.Text, @"[-$,]", "");
        if (!string.IsNullOrWhiteSpace(input))
        {
            // Parsed with the same en-CA culture used for display, so "." is the decimal
            // separator.
            var isDecimal = decimal.TryParse(input, NumberStyles.Number, new CultureInfo("en-CA"), out var value);
            // Rounds half to even to a whole number, so "1234.5" becomes 1234 and "1235.5" becomes
            // 1236, shown as "$1,234" and "$1,236"; text that fails to parse is cleared.
            entry.Text = isDecimal ? Math.Round(value, MidpointRounding.ToEven).ToString("C0", new CultureInfo("en-CA")) : "";
        }

        entry.TextChanged += OnTextChanged;
    }
}
