/*
 * Checks the DataTransformationHelper formatters that turn raw report fields into display text:
 * names, addresses, SIN grouping, yes/no labels, injury descriptions and currency. Each theory row
 * gives the inputs and the exact string expected, including null and blank cases. For the currency
 * rows, UseCulture from MauiTestHost sets the current culture inside a using scope.
 */
using Pelraro.Jalmenia.Common.DataHelpers;
using static Pelraro.Tests.TestSupport.MauiTestHost;

namespace Pelraro.Tests.JalmeniaCommon;

/// <summary>The text the summary and letter pages print from a report's raw fields.</summary>
public class DataTransformationHelperTests
{
    /// <summary>
    /// The last name is upper-cased, and the comma appears only when a first or middle name
    /// follows. For example, "Smith", null, "Lee" gives "SMITH,Lee". A null or blank last name
    /// drops both the name and the comma.
    /// </summary>
    [Theory]
    [InlineData("smith", "Ann", "Lee", "SMITH,Ann Lee")]
    [InlineData("smith", "Ann", null, "SMITH,Ann")]
    [InlineData("Smith", null, "Lee", "SMITH,Lee")]
    [InlineData(null, "Ann", "Lee", "Ann Lee")]
    [InlineData(" ", "Ann", "", "Ann")]
    [InlineData(null, null, null, "")]
    public void PrepFullName_is_upper_last_comma_first_space_middle(string last, string first, string middle, string expected)
        => Assert.Equal(expected, DataTransformationHelper.PrepFullName(last, first, middle));

    /// <summary>
    /// City, province and postal code share one line. A six-character postal code gets a space
    /// after its third character, while other lengths are kept as typed. Missing parts are dropped
    /// along with their line break.
    /// </summary>
    [Theory]
    [InlineData("1 Main St", "Unit 2", "Edmonton", "AB", "T5J3N4", "1 Main St\nUnit 2\nEdmonton AB T5J 3N4")]
    [InlineData("1 Main St", null, null, "AB", "T5J3N4", "1 Main St\nAB T5J 3N4")]
    [InlineData("1 Main St", null, null, null, "12345-6789", "1 Main St\n12345-6789")]
    [InlineData(null, null, "Edmonton", null, null, "Edmonton")]
    public void PrepAddress_breaks_lines_and_keeps_city_province_postal_code_on_one(string line1, string line2, string city, string province, string postalCode, string expected)
        => Assert.Equal(expected, DataTransformationHelper.PrepAddress(line1, line2, city, province, postalCode));

    /// <summary>
    /// Only a nine-character value is split into three groups of three; eight characters pass
    /// through unchanged and null stays null.
    /// </summary>
    [Theory]
    [InlineData("123456789", "123 456 789")]
    [InlineData("12345678", "12345678")]
    [InlineData(null, null)]
    public void PrepSIN_groups_only_nine_characters(string sin, string expected)
        => Assert.Equal(expected, DataTransformationHelper.PrepSIN(sin));

    /// <summary>
    /// Matching ignores case, empty input gives empty output, and the two extra arguments replace
    /// the Yes and No labels.
    /// </summary>
    [Theory]
    [InlineData("TRUE", "Yes", "Y")]
    [InlineData("false", "No", "N")]
    [InlineData("", "", "")]
    public void PrepBoolean_maps_true_and_false_to_their_labels(string value, string expected, string expectedCustom)
    {
        Assert.Equal(expected, DataTransformationHelper.PrepBoolean(value));
        Assert.Equal(expectedCustom, DataTransformationHelper.PrepBoolean(value, "Y", "N"));
    }

    /// <summary>
    /// Any text other than true, false or empty throws FormatException.
    /// </summary>
    [Fact]
    public void PrepBoolean_rejects_other_text()
        => Assert.Throws<FormatException>(() => DataTransformationHelper.PrepBoolean("yes"));

    /// <summary>
    /// A side is kept only when it is a known value, so "Middle" is dropped while Left, Right and
    /// Both stay. The remaining parts join with single spaces, and all null gives empty.
    /// </summary>
    [Theory]
    [InlineData("Left", "Knee", "Sprain", "Left Knee Sprain")]
    [InlineData("Both", "Hand", null, "Both Hand")]
    [InlineData("Right", null, "Burn", "Right Burn")]
    [InlineData(null, "Knee", "Sprain", "Knee Sprain")]
    [InlineData("Middle", "Knee", "Sprain", "Knee Sprain")]
    [InlineData(null, null, "Sprain", "Sprain")]
    [InlineData(null, null, null, "")]
    public void PrepInjury_joins_known_side_part_and_nature(string side, string part, string nature, string expected)
        => Assert.Equal(expected, DataTransformationHelper.PrepInjury(side, part, nature));

    [Theory]
    [InlineData("en-CA", "1234.5", "$1,234.50")]
    [InlineData("en-CA", null, "")]
    [InlineData("fr-CA", "1234.5", "1 234,50 $")]
    public void PrepCurrency_uses_the_current_culture(string culture, string amount, string expected)
    {
        using var _ = UseCulture(culture);
        // Parsed with the invariant culture, so "1234.5" reads the same under both test cultures.
        var value = amount == null ? (decimal?)null : decimal.Parse(amount, System.Globalization.CultureInfo.InvariantCulture);
        // No-break and narrow no-break spaces, which the fr-CA format may use, become plain spaces
        // so the expected text can use ordinary ones.
        Assert.Equal(expected, DataTransformationHelper.PrepCurrency(value).Replace('\u00A0', ' ').Replace('\u202F', ' '));
    }
}
