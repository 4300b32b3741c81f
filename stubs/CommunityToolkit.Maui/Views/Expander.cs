// Stand-in for the CommunityToolkit.Maui package: Expander.
namespace CommunityToolkit.Maui.Views;

/// <summary>
/// Shows <see cref="Header"/> always and <see cref="Content"/> only while
/// <see cref="IsExpanded"/> is true; tapping the header flips IsExpanded (two-way by default, so
/// a bound view-model flag follows the taps). Header and content sit inside the expander, so
/// bindings with RelativeSource AncestorType=Expander find it.
/// </summary>
public class Expander : ContentView
{
    public static readonly BindableProperty HeaderProperty = BindableProperty.Create(
        nameof(Header), typeof(View), typeof(Expander),
        propertyChanged: (bindable, _, newValue) => ((Expander)bindable).headerHost.Content = (View)newValue);

    public static new readonly BindableProperty ContentProperty = BindableProperty.Create(
        nameof(Content), typeof(View), typeof(Expander),
        propertyChanged: (bindable, _, newValue) => ((Expander)bindable).contentHost.Content = (View)newValue);

    public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(
        nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay,
        propertyChanged: (bindable, _, newValue) => ((Expander)bindable).contentHost.IsVisible = (bool)newValue);

    readonly ContentView headerHost = new();
    readonly ContentView contentHost = new() { IsVisible = false };

    public Expander()
    {
        // The tap is a command, so a host without touch input can run it as a tap would.
        headerHost.GestureRecognizers.Add(new TapGestureRecognizer
        {
            Command = new Command(() => IsExpanded = !IsExpanded),
        });

        base.Content = new VerticalStackLayout { Spacing = 0, Children = { headerHost, contentHost } };
    }

    /// <summary>The always-visible part; tapping it expands or collapses the content.</summary>
    public View Header
    {
        get => (View)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    /// <summary>The part shown only while expanded.</summary>
    public new View Content
    {
        get => (View)GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    public bool IsExpanded
    {
        get => (bool)GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }
}
