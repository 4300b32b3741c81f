using System.Text.RegularExpressions;
using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Jalmenia.Mobile.InputBehavior;

/// <summary>
/// Formats a phone number as it is typed: ten digits read "(780) 555-0123"; a number of more
/// digits (outside North America) is left as its digits.
/// </summary>
public class MaterialInputMaskPhoneNumberBehavior : Behavior<MaterialEntry>
{
    protected override void OnAttachedTo(MaterialEntry bindable)
    {
        bindable.TextChanged += OnEntryTextChanged;
        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(MaterialEntry bindable)
    {
        bindable.TextChanged -= OnEntryTextChanged;
        base.OnDetachingFrom(bindable);
    }

    private void OnEntryTextChanged(object sender, TextChangedEventArgs args)
    {
        if (string.IsNullOrWhiteSpace(args.NewTextValue))
        {
            return;
        }

        var entry = (MaterialEntry)sender;
        var value = FormatPhoneNumber(args.NewTextValue);
        // The formatted text raises TextChanged again; an unchanged value ends that.
        if (value != args.NewTextValue)
        {
            entry.Text = value;
        }
    }

    private static string FormatPhoneNumber(string value)
    {
        var digits = Regex.Replace(value, @"\D", string.Empty);
        if (digits.Length > 10)
        {
            return digits;
        }
        if (digits.Length > 6)
        {
            return Regex.Replace(digits, @"(\d{3})(\d{3})(\d*)", "($1) $2-$3");
        }
        if (digits.Length > 3)
        {
            return Regex.Replace(digits, @"(\d{3})(\d*)", "($1) $2");
        }
        return digits;
    }
}
