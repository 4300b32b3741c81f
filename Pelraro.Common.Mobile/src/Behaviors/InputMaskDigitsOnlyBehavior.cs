using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Common.Mobile.Behaviors;

/// <summary>
/// Keeps only the digits of what is typed into a MaterialEntry; the numeric keyboard alone does not
/// stop other characters.
/// </summary>
public class InputMaskDigitsOnlyBehavior : BindableBehavior<MaterialEntry>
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
        if (string.IsNullOrEmpty(args.NewTextValue))
            return;

        var digits = new string(args.NewTextValue.Where(char.IsDigit).ToArray());
        // Writing the text re-raises TextChanged with digits only, which then changes nothing.
        if (digits != args.NewTextValue)
            ((MaterialEntry)sender).Text = digits;
    }
}
