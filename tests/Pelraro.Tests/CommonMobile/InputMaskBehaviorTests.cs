/*
 * Each mask behavior is attached to a MaterialEntry from MauiTestHost.NewEntry and then driven as
 * the platform would drive it. Type appends one character at a time, so each assignment raises one
 * TextChanged. Focus and Unfocus set IsFocused on the inner entry. UsePlatform switches DeviceInfo
 * between iOS and Android: on Android the entry holds raw text and a smaller MaxLength while
 * focused, and the formatted text and a larger one once unfocused. UseCulture fixes number
 * formatting, and the serial collection keeps the process-wide DeviceInfo switch from overlapping
 * other tests.
 */
using Microsoft.Maui.Devices;
using Pelraro.Common.Mobile.Base;
using Pelraro.Common.Mobile.Behaviors;
using Pelraro.Common.Mobile.Controls;
using static Pelraro.Tests.TestSupport.MauiTestHost;

namespace Pelraro.Tests.CommonMobile;

/// <summary>
/// The 002 input masks attached to a MaterialEntry, fed keystrokes and focus changes the way the
/// platform feeds them.
/// </summary>
[Collection(Pelraro.Tests.TestSupport.MauiCollection.Name)]
public class InputMaskBehaviorTests
{
    static MaterialEntry Attach(Behavior behavior, int? maxLength = null, string text = null)
    {
        var entry = NewEntry(maxLength, text);
        // The behavior is added after NewEntry has set MaxLength and Text, so it sees them when it
        // attaches; the percentage and currency tests rely on this to check a value already in
        // place.
        entry.Behaviors.Add(behavior);
        return entry;
    }

    // ---- SIN ----

    [Theory]
    [InlineData("123", "123")]
    [InlineData("1234", "123 4")]
    [InlineData("123456789", "123 456 789")]
    [InlineData("123-456-789", "123 456 789")]
    public void Sin_groups_digits_in_threes_per_keystroke(string keys, string expected)
    {
        using var _ = UsePlatform(DevicePlatform.iOS);
        var entry = Attach(new InputMaskSinBehavior());
        // "123-456-789" gives "123 456 789": dashes are dropped as typed and a space follows the
        // third and sixth digits.
        Type(entry, keys);
        Assert.Equal(expected, entry.Text);
    }

    [Fact]
    public void Sin_drops_digits_past_nine()
    {
        using var _ = UsePlatform(DevicePlatform.iOS);
        var entry = Attach(new InputMaskSinBehavior());
        // The tenth digit is refused, leaving nine digits in three groups.
        Type(entry, "1234567890");
        Assert.Equal("123 456 789", entry.Text);
    }

    [Fact]
    public void Sin_on_android_formats_on_unfocus_and_strips_on_focus()
    {
        using var _ = UsePlatform(DevicePlatform.Android);
        // 11 is the formatted length, nine digits plus two spaces; while focused the tests expect
        // 9.
        var entry = Attach(new InputMaskSinBehavior(), maxLength: 11);

        Focus(entry);
        Type(entry, "123456789");
        // While focused on Android no spaces are added per keystroke, and MaxLength drops to the
        // digit count.
        Assert.Equal(("123456789", 9), (entry.Text, entry.MaxLength));

        Unfocus(entry);
        Assert.Equal(("123 456 789", 11), (entry.Text, entry.MaxLength));

        Focus(entry);
        Assert.Equal(("123456789", 9), (entry.Text, entry.MaxLength));
    }

    // ---- Postal code ----

    class AddressForm
    {
        public Country Country { get; set; }
    }

    /// <summary>The Country comes through a binding on the behavior, as the address pages set it.</summary>
    static MaterialEntry AttachPostal(string country)
    {
        var behavior = new InputMaskPostalCodeBehavior();
        behavior.SetBinding(InputMaskPostalCodeBehavior.CountryProperty, nameof(AddressForm.Country));
        var entry = Attach(behavior);
        // The context is set after attaching, and the behavior's binding still picks up Country
        // from it, as the next assertion checks.
        entry.BindingContext = new AddressForm
        {
            Country = Constants.CountriesWithOther.Single(c => (c.Code?.ToString() ?? "Other") == country)
        };
        // Confirms the binding resolved, so a failing postal test points at the mask rather than
        // at a missing Country.
        Assert.Same(((AddressForm)entry.BindingContext).Country, behavior.Country);
        return entry;
    }

    [Theory]
    [InlineData("CAN", "t5j", "T5J")]
    [InlineData("CAN", "t5j3n4", "T5J 3N4")]
    [InlineData("CAN", "T5J 3N4X", "T5J 3N4")]
    [InlineData("US", "123456789", "12345-6789")]
    [InlineData("US", "1234567890", "12345-6789")]
    [InlineData("Other", "sw1a 1aa", "SW1A 1AA")]
    public void PostalCode_is_upper_cased_and_grouped_per_country_per_keystroke(string country, string keys, string expected)
    {
        using var _ = UsePlatform(DevicePlatform.iOS);
        var entry = AttachPostal(country);
        // CAN upper-cases, adds a space after the third character and stops at seven ("T5J 3N4X"
        // gives "T5J 3N4"); US adds a hyphen after five digits and keeps nine; Other only
        // upper-cases.
        Type(entry, keys);
        Assert.Equal(expected, entry.Text);
    }

    [Theory]
    [InlineData("CAN", "t5j3n4", "T5J 3N4", 7, "T5J3N4", 6)]
    [InlineData("US", "123456789", "12345-6789", 10, "123456789", 9)]
    public void PostalCode_on_android_formats_on_unfocus_and_strips_on_focus(
        string country, string keys, string formatted, int formattedMax, string raw, int rawMax)
    {
        using var _ = UsePlatform(DevicePlatform.Android);
        var entry = AttachPostal(country);

        Focus(entry);
        Type(entry, keys);
        // While focused on Android the keys stay as typed ("t5j3n4" is not upper-cased), with
        // MaxLength at the raw length.
        Assert.Equal((keys, rawMax), (entry.Text, entry.MaxLength));

        Unfocus(entry);
        Assert.Equal((formatted, formattedMax), (entry.Text, entry.MaxLength));

        Focus(entry);
        // Refocusing strips the space or hyphen, and CAN text stays upper-cased ("T5J3N4").
        Assert.Equal((raw, rawMax), (entry.Text, entry.MaxLength));
    }

    // ---- Percentage ----

    [Theory]
    [InlineData("12.5", "12.5")]
    [InlineData(".5", "0.5")]
    [InlineData("-5", "5")]
    [InlineData("1234567", "123456")]
    [InlineData("12.345", "12.34")]
    [InlineData("1.2.3", "1.23")]
    public void Percentage_typing_caps_six_whole_and_two_decimal_digits(string keys, string expected)
    {
        using var _ = UseCulture("en-CA");
        var entry = Attach(new InputMaskPercentageBehavior(), maxLength: 9);
        // ".5" gains a leading zero, "-5" loses its minus, a seventh whole digit or third decimal
        // is refused, and in "1.2.3" the second point is dropped, giving "1.23".
        Type(entry, keys);
        Assert.Equal(expected, entry.Text);
    }

    [Fact]
    public void Percentage_shows_percent_when_unfocused_and_digits_with_saved_max_length_when_focused()
    {
        using var _ = UseCulture("en-CA");
        var entry = Attach(new InputMaskPercentageBehavior(), maxLength: 9, text: "12.50");
        // Unfocused, the text gains a percent sign and MaxLength is lifted to int.MaxValue;
        // focusing brings back the 9 it was given.
        Assert.Equal(("12.50%", int.MaxValue), (entry.Text, entry.MaxLength));

        Focus(entry);
        Assert.Equal(("12.50", 9), (entry.Text, entry.MaxLength));

        // Cleared first because Type appends to the current text.
        entry.Text = "";
        Type(entry, ".75");
        Unfocus(entry);
        Assert.Equal("0.75%", entry.Text);
    }

    [Fact]
    public void Percentage_takes_a_null_reset_and_a_rejected_edit_back_to_null()
    {
        using var _ = UseCulture("en-CA");
        var entry = Attach(new InputMaskPercentageBehavior(), maxLength: 9, text: "12");
        entry.Text = null;
        // After a null reset, a text the mask rejects goes back to null, not to the earlier "12".
        entry.Text = "1.2.3";
        Assert.Null(entry.Text);
    }

    [Fact]
    public void Percentage_keeps_its_value_under_a_comma_decimal_culture()
    {
        using var _ = UseCulture("fr-CA");
        // fr-CA uses a comma for decimals, yet "12.5" keeps its point both unfocused and focused.
        var entry = Attach(new InputMaskPercentageBehavior(), maxLength: 9, text: "12.5");
        Assert.Equal("12.5%", entry.Text);
        Focus(entry);
        Assert.Equal("12.5", entry.Text);
    }

    // ---- Whole currency ----

    [Theory]
    [InlineData("1234", "1234")]
    [InlineData("$1,2", "12")]
    [InlineData(".5", "0.5")]
    [InlineData("1234567", "123456")]
    [InlineData("12.345", "12.34")]
    [InlineData("1.2.3", "1.23")]
    public void WholeCurrency_typing_caps_whole_digits_at_max_length_and_two_decimals(string keys, string expected)
    {
        using var _ = UseCulture("en-CA");
        // MaxLength 6 caps the whole digits ("1234567" gives "123456"), and "$1,2" shows that
        // symbols and separators are dropped while typing.
        var entry = Attach(new InputMaskWholeCurrencyMaterialEntryBehavior(), maxLength: 6);
        Type(entry, keys);
        Assert.Equal(expected, entry.Text);
    }

    [Theory]
    [InlineData("1234.56", "$1,235", "1235")]
    [InlineData("2.5", "$2", "2")]
    [InlineData("3.5", "$4", "4")]
    [InlineData("abc", "", "")]
    public void WholeCurrency_rounds_to_even_dollars_on_unfocus_and_strips_symbols_on_focus(string keys, string unfocused, string focused)
    {
        using var _ = UseCulture("en-CA");
        var entry = Attach(new InputMaskWholeCurrencyMaterialEntryBehavior(), maxLength: 6);
        Focus(entry);
        Type(entry, keys);
        // On unfocus the value rounds to whole dollars half to even (2.5 gives $2, 3.5 gives $4)
        // and gains a dollar sign and thousands separator; letters alone leave empty text.
        Unfocus(entry);
        Assert.Equal(unfocused, entry.Text);
        Focus(entry);
        // Refocusing shows the rounded whole number without symbols, not the typed decimals.
        Assert.Equal(focused, entry.Text);
    }

    [Fact]
    public void WholeCurrency_formats_a_bound_value_when_attached()
    {
        using var _ = UseCulture("en-CA");
        var entry = Attach(new InputMaskWholeCurrencyMaterialEntryBehavior(), maxLength: 6, text: "98765.4");
        // A value present at attach is formatted and rounded (98765.4 gives $98,765), with
        // MaxLength lifted as in the percentage case.
        Assert.Equal(("$98,765", int.MaxValue), (entry.Text, entry.MaxLength));
    }

    [Fact]
    public void WholeCurrency_accepts_digits_when_max_length_is_not_set()
    {
        using var _ = UseCulture("en-CA");
        var entry = Attach(new InputMaskWholeCurrencyMaterialEntryBehavior());
        Type(entry, "25");
        // With no MaxLength given, the whole-digit cap does not refuse typed digits.
        Assert.Equal("25", entry.Text);
    }
}
