/*
 * Masks a nine-digit number as three groups of three digits separated by spaces. Every non-blank
 * text change reformats the digits. On Android, focus and unfocus handlers are also added. Focus
 * detaches the change handler, removes spaces and caps input at nine characters, while unfocus
 * allows eleven and reformats. The focus handlers do their work through the entry's Dispatcher.
 */
using System.Text.RegularExpressions;
using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Common.Mobile.Behaviors;

public class InputMaskSinBehavior : Behavior<MaterialEntry>
{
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

    private void OnUnfocused(object sender, FocusEventArgs e)
    {
        if (sender == null)
        {
            return;
        }

        var entry = (MaterialEntry)sender;

        entry.Dispatcher.Dispatch(() =>
        {
            var value = entry.Text;
            // Eleven fits nine digits plus two spaces; the cap is set even when the field is
            // empty.
            entry.MaxLength = 11;
            if (!string.IsNullOrEmpty(value))
            {
                entry.Text = FormatSinNumber(value);
            }

        });
    }

    private async void OnFocused(object sender, FocusEventArgs e)
    {
        if (sender == null)
        {
            return;
        }

        var entry = (MaterialEntry)sender;
        entry.Dispatcher.Dispatch(() =>
        {
            // Remove event otherwise it'll trigger the OnTextChanged method.

            entry.TextChanged -= OnEntryTextChanged;

            var value = entry.Text;

            // After this the field holds bare digits, which fit the cap of nine set below.
            if (!string.IsNullOrEmpty(value))
            {
                //Removing extra spaces
                entry.Text = Regex.Replace(value, @"\s+", "");
            }
            entry.MaxLength = 9;
        });
    }

    private string FormatSinNumber(string value)
    {
        // Every non-digit is dropped first, so letters and separators never reach the grouping.
        value = Regex.Replace(value, @"\D", string.Empty);
        // Ten or more digits keep only the first nine: "1234567890" becomes "123 456 789".
        if (value.Length >= 10)
        {
            value = Regex.Replace(value, @"(\d{3})(\d{3})(\d{3})(\d*)", "$1 $2 $3");
        }
        else if (value.Length > 6)
        {
            // Seven to nine digits form three groups, and the last may be short: "1234567" becomes
            // "123 456 7".
            value = Regex.Replace(value, @"(\d{3})(\d{3})(\d*)", "$1 $2 $3");
        }
        else if (value.Length > 3)
        {
            // Four to six digits are split after the third, so "1234" becomes "123 4"; three or
            // fewer come back as digits only.
            value = Regex.Replace(value, @"(\d{3})(\d*)", "$1 $2");
        }

        return value;
    }

    private void OnEntryTextChanged(object sender, TextChangedEventArgs args)
    {
        if (sender == null)
        {
            return;
        }

        var entry = (MaterialEntry)sender;
        if (!string.IsNullOrWhiteSpace(args.NewTextValue))
        {
            // On Android the handler detaches itself at the first non-blank change, and no code
            // here re-adds it, so later formatting on that platform is done by OnUnfocused.
            if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.Android)
            {
                // Due to some issues related to the Material Entry
                // TextChanged event is taking time to process with backspace.
                entry.TextChanged -= OnEntryTextChanged;
            }
            if (args.NewTextValue == null)
            {
                return;
            }

            // Skips unchanged text; formatting its own output gives the same string, so the change
            // raised by the assignment below settles.
            if (args.NewTextValue.Equals(args.OldTextValue))
            {
                return;
            }

            entry.Text = FormatSinNumber(args.NewTextValue);

        }
    }
}
