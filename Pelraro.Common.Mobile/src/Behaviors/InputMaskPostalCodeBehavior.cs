/*
 * Formats postal codes for the bound Country: Canadian codes become "A1A 1A1", US codes become
 * "12345-6789", and anything else is only upper-cased. Each non-blank text change upper-cases and
 * reformats the text. On Android, focus and unfocus handlers are also added. Focus strips spaces
 * and hyphens, detaches the change handler and caps input at the raw length, while unfocus raises
 * the cap and reformats. Both handlers run through the entry's Dispatcher, so they act after the
 * focus event returns.
 */
using System.Text.RegularExpressions;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Pelraro.Common.Mobile.Base;
using static Pelraro.Common.Mobile.Base.Constants;
using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Common.Mobile.Behaviors;

public class InputMaskPostalCodeBehavior : BindableBehavior<MaterialEntry>
{
    /// <summary>
    /// Bindable, so the country can come from a binding and can change while the behavior is
    /// attached.
    /// </summary>
    public static readonly BindableProperty CountryProperty = BindableProperty.Create("Country", typeof(Country), typeof(InputMaskPostalCodeBehavior));

    public Country Country
    {
        get => (Country)GetValue(CountryProperty);
        set => SetValue(CountryProperty, value);
    }

    protected override void OnAttachedTo(MaterialEntry bindable)
    {
        if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.Android)
        {
            // Due to some issues related to the Material Entry
            // TextChanged event is taking time to process with backspace.
            bindable.EntryUnfocused += OnUnfocused;
            bindable.EntryFocused += OnFocused;
        }
        bindable.TextChanged += OnEntryTextChanged;
        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(MaterialEntry bindable)
    {
        if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.Android)
        {
            // Due to some issues related to the Material Entry
            // TextChanged event is taking time to process with backspace.
            bindable.EntryUnfocused -= OnUnfocused;
            bindable.EntryFocused -= OnFocused;
        }
        bindable.TextChanged -= OnEntryTextChanged;
        base.OnDetachingFrom(bindable);
    }

    private void OnEntryTextChanged(object sender, TextChangedEventArgs args)
    {
        // Blank text is left alone, so clearing the field is never reformatted.
        if (string.IsNullOrWhiteSpace(args.NewTextValue) == false)
        {
            var entry = (MaterialEntry)sender;

            // On Android the handler removes itself at the first non-blank change, and no code
            // here adds it back, so on that platform later formatting comes from OnUnfocused.
            if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.Android)
            {
                // Due to some issues related to the Material Entry
                // TextChanged event is taking time to process with backspace.
                entry.TextChanged -= OnEntryTextChanged;
            }

            if (args.NewTextValue == null) return;

            // Skips unchanged text; the formatters return the same string for their own output, so
            // the change raised by assigning entry.Text settles.
            if (args.NewTextValue.Equals(args.OldTextValue))
                return;

            var value = args.NewTextValue.ToUpperInvariant();
            // A null Country or any other code keeps the upper-cased text unformatted.
            if (Country?.Code == CountryCode.CAN)
            {
                value = FormatCanadaPostalCode(value);
            }
            else if (Country?.Code == CountryCode.US)
            {
                value = FormatUSAPostalCode(value);
            }

            entry.Text = value;
        }
    }

    private void OnUnfocused(object sender, FocusEventArgs e)
    {
        if (sender == null) return;
        var entry = (MaterialEntry)sender;

        entry.Dispatcher.Dispatch(() =>
        {
            var value = entry.Text;

            if (!string.IsNullOrEmpty(value))
            {
                if (Country?.Code == CountryCode.CAN)
                {
                    // Seven fits the six characters plus the space the formatter adds.
                    entry.MaxLength = 7;
                    value = value.ToUpperInvariant();
                    value = FormatCanadaPostalCode(value);
                }
                else if (Country?.Code == CountryCode.US)
                {
                    // Ten fits nine digits plus the hyphen.
                    entry.MaxLength = 10;
                    value = FormatUSAPostalCode(value);
                }

                entry.Text = value;
            }
        });
    }

    private async void OnFocused(object sender, FocusEventArgs e)
    {
        if (sender == null) return;
        var entry = (MaterialEntry)sender;

        entry.Dispatcher.Dispatch(() =>
        {
            var value = entry.Text;

            // Stripping leaves only the raw characters, so "K1A 0B1" becomes "K1A0B1", which fits
            // the caps set below.
            if (!string.IsNullOrEmpty(value))
            {
                //Removing extra spaces
                entry.Text = Regex.Replace(value, @"[\s-]+", "");
            }

            //Disabling the TextChanged event.
            entry.TextChanged -= OnEntryTextChanged;

            if (Country?.Code == CountryCode.CAN)
            {
                // Six raw characters for a Canadian code.
                entry.MaxLength = 6;
            }
            else if (Country?.Code == CountryCode.US)
            {
                // Nine raw digits for a ZIP+4 code.
                entry.MaxLength = 9;
            }
        });
    }

    private static string FormatCanadaPostalCode(string value)
    {
        // \W removes spaces, hyphens and punctuation but keeps letters, digits and underscores.
        value = Regex.Replace(value, @"\W", string.Empty);
        if (value.Length > 6)
        {
            // Beyond six characters, only the first six are kept: "K1A0B1X" becomes "K1A 0B1".
            value = Regex.Replace(value, @"(\w{3})(\w{3})(\w*)", "$1 $2");
        }
        else if (value.Length > 3)
        {
            // Four to six characters are split after the third, so "K1A0" becomes "K1A 0"; three
            // or fewer pass through unchanged.
            value = Regex.Replace(value, @"(\w{3})(\w*)", "$1 $2");
        }

        return value;
    }

    private static string FormatUSAPostalCode(string value)
    {
        value = Regex.Replace(value, @"\W", string.Empty);
        if (value.Length > 9)
        {
            // Beyond nine characters, only the first nine are kept: "1234567890" becomes
            // "12345-6789".
            value = Regex.Replace(value, @"(\w{5})(\w{4})(\w*)", "$1-$2");
        }
        else if (value.Length > 5)
        {
            // Six to nine characters are split after the fifth, so "123456" becomes "12345-6";
            // five or fewer pass through unchanged.
            value = Regex.Replace(value, @"(\w{5})(\w*)", "$1-$2");
        }

        return value;
    }
}
