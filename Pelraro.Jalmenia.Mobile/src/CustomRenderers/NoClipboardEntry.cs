using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Jalmenia.Mobile.CustomRenderers;

/// <summary>
/// A MaterialEntry for numbers that must be typed, not pasted (banking numbers and their
/// confirmation). Turning off the clipboard is the phone platform's part, done by a handler for
/// this type (none is built here); as a control it is a MaterialEntry.
/// </summary>
public class NoClipboardEntry : MaterialEntry
{
}
