/*
 * Checks the InputValidationHelper guards and the two string encoders. The guard cases form a
 * table: each entry runs a guard and names the exact exception type expected, or null for none. A
 * loop reports each mismatch by case name and checks that the message names the argument. The
 * encoding test fills public fields on nested objects and runs
 * StringEncodingHelper.HtmlEncodeStringProperties forward and back. It then compares how
 * BaseXmlDto's version treats a string array and an object field.
 */
using Pelraro.Jalmenia.Common.CodeDecode;
using Pelraro.Jalmenia.Common.DataHelpers;
using Pelraro.Jalmenia.Common.Validation;
using V = Pelraro.Jalmenia.Common.Validation.InputValidationHelper;

namespace Pelraro.Tests.JalmeniaCommon;

/// <summary>
/// Covers guard exceptions, then field-by-field string encoding of nested objects.
/// </summary>
public class ValidationAndEncodingTests
{
    /// <summary>Each guard: the exact exception type it throws (null where the value passes), naming the argument.</summary>
    [Fact]
    public void InputValidationHelper_guards_throw_their_documented_exception_types()
    {
        // Edge cases sit side by side: HasValue fails only on null, not on 0, and a list fails on
        // an empty item but passes a blank one. Also, the date guard rejects any time on
        // DateTime.MinValue's day but accepts the next day.
        var cases = new (string Case, Action Guard, Type Throws)[]
        {
            ("HasValue null", () => V.ArgumentHasValue<int>(null, "field"), typeof(ArgumentException)),
            ("HasValue 0", () => V.ArgumentHasValue<int>(0, "field"), null),
            ("NotNull null", () => V.ArgumentNotNull(null, "field"), typeof(ArgumentNullException)),
            ("NotNullOrEmpty blank", () => V.ArgumentNotNullOrEmpty("  ", "field"), typeof(ArgumentNullException)),
            ("List null", () => V.ArgumentListNotNullOrEmpty((List<string>)null, "field"), typeof(ArgumentNullException)),
            ("List empty item", () => V.ArgumentListNotNullOrEmpty(new List<string> { "x", "" }, "field"), typeof(ArgumentNullException)),
            ("List blank item", () => V.ArgumentListNotNullOrEmpty(new List<string> { " " }, "field"), null),
            ("List<T> empty", () => V.ArgumentListNotNullOrEmpty(new List<int>(), "field"), typeof(ArgumentNullException)),
            ("NotNegative 0", () => V.ArgumentNotNegativeValue(0, "field"), null),
            ("NotNegative -0.01m", () => V.ArgumentNotNegativeValue(-0.01m, "field"), typeof(ArgumentException)),
            ("NotNegative -1d", () => V.ArgumentNotNegativeValue(-1d, "field"), typeof(ArgumentException)),
            ("NotZeroNegative 0", () => V.ArgumentNotZeroNegativeValue(0, "field"), typeof(ArgumentException)),
            ("NotZeroNegative 0m", () => V.ArgumentNotZeroNegativeValue(0m, "field"), typeof(ArgumentException)),
            ("InRange bounds", () => { V.ArgumentIsInRange(1, 1, 5, "field"); V.ArgumentIsInRange(5m, 1m, 5m, "field"); }, null),
            ("InRange above", () => V.ArgumentIsInRange(6, 1, 5, "field"), typeof(ArgumentException)),
            ("Matches any case", () => V.ArgumentMatchesString("TRUE", "true", "field"), null),
            ("Matches other", () => V.ArgumentMatchesString("yes", "true", "field"), typeof(ArgumentException)),
            ("Matches ordinal case", () => V.ArgumentMatchesString("TRUE", "true", StringComparison.Ordinal, "field"), typeof(ArgumentException)),
            ("Matches empty", () => V.ArgumentMatchesString("", "true", "field"), typeof(ArgumentNullException)),
            ("MaxLength over", () => V.ArgumentMaxLength("abcd", 3, "field"), typeof(ArgumentException)),
            ("MinLength under", () => V.ArgumentMinLength("ab", 3, "field"), typeof(ArgumentException)),
            ("Integer padded", () => V.ArgumentIsInteger(" -42 ", "field"), null),
            ("Integer decimal", () => V.ArgumentIsInteger("4.2", "field"), typeof(ArgumentException)),
            ("Decimal text", () => V.ArgumentIsDecimal("four", "field"), typeof(ArgumentException)),
            ("ByteArray empty", () => V.ArgumentIsByteArray([], "field"), typeof(ArgumentException)),
            ("Date min day", () => V.ArgumentIsValidDate(DateTime.MinValue.AddHours(5), "field"), typeof(ArgumentException)),
            ("Date next day", () => V.ArgumentIsValidDate(DateTime.MinValue.AddDays(1), "field"), null),
        };

        foreach (var (name, guard, throws) in cases)
        {
            // Record.Exception returns the thrown exception, or null when the guard passes.
            var thrown = Record.Exception(guard);
            // The type comparison is exact, so a derived type fails: ArgumentNullException does
            // not satisfy a case expecting ArgumentException.
            Assert.True(thrown?.GetType() == throws, $"{name}: expected {throws?.Name ?? "no exception"}, got {thrown?.GetType().Name ?? "none"}");
            // The message is checked only when an exception was thrown.
            if (thrown != null)
                Assert.Contains("field", thrown.Message);
        }
    }

    /// <summary>
    /// Text is a field and Untouched a property; the test expects only the field to be rewritten.
    /// </summary>
    public class Inner
    {
        public string Text;
        public string Untouched { get; set; }
    }

    /// <summary>
    /// Holds a set string field, a null one, a non-string field, a nested object, an object array
    /// with a null entry, a string array and an object-typed field.
    /// </summary>
    public class Outer
    {
        public string Name;
        public string Missing;
        public int Count;
        public Inner Child;
        public Inner[] Items;
        public string[] Tags;
        public object Note;
    }

    [Fact]
    public void StringEncodingHelper_encodes_public_string_fields_to_latin1_xml_text_and_decode_keeps_them()
    {
        // Missing is left null, and the second array entry is null, which the walk must pass over.
        var value = new Outer
        {
            Name = "Café\u0001 日本",
            Count = 3,
            Child = new Inner { Text = "Zoë\u0008", Untouched = "日本" },
            Items = [new Inner { Text = "naïve\u001F" }, null],
        };

        StringEncodingHelper.HtmlEncodeStringProperties(value, StringEncodingHelper.CodingDirection.Encode);

        // The control character is removed, Latin-1 letters stay, and each character outside
        // Latin-1 becomes '?'.
        Assert.Equal("Café ??", value.Name);
        // A null string field comes back as an empty string.
        Assert.Equal("", value.Missing);
        Assert.Equal(3, value.Count);
        Assert.Equal("Zoë", value.Child.Text);
        // The property keeps its non-Latin text.
        Assert.Equal("日本", value.Child.Untouched);
        Assert.Equal("naïve", value.Items[0].Text);

        StringEncodingHelper.HtmlEncodeStringProperties(value, StringEncodingHelper.CodingDirection.Decode);

        // Decoding leaves the encoded values exactly as they were.
        Assert.Equal(("Café ??", "Zoë", "naïve"), (value.Name, value.Child.Text, value.Items[0].Text));

        // A string array, and a string in an object field, are walked without writing to string's own fields.
        var tagged = new Outer { Tags = ["naïve\u001F 日本"], Note = "日本" };
        StringEncodingHelper.HtmlEncodeStringProperties(tagged, StringEncodingHelper.CodingDirection.Encode);
        // StringEncodingHelper leaves the elements of a string array unchanged.
        Assert.Equal("naïve\u001F 日本", tagged.Tags[0]);
        BaseXmlDto.HtmlEncodeStringProperties(tagged, BaseXmlDto.CodingDirection.Encode);
        // BaseXmlDto's version rewrites the array element as the field encoding does, but leaves
        // the object-typed field and string.Empty unchanged.
        Assert.Equal(("naïve ??", "日本", ""), (tagged.Tags[0], tagged.Note, string.Empty));
    }
}
