/*
 * Recomputes the indicator's visibility on every scroll and size change of the attached scroll
 * view, and whenever the indicator itself is set.
 */
using Pelraro.Jalmenia.Mobile.Controls;

namespace Pelraro.Jalmenia.Mobile.ContentBehavior;

/// <summary>
/// Shows the page template's scroll-down indicator while the scroll view has content below what
/// it shows, and hides it once the user has scrolled to the end.
/// </summary>
public class ScrollDownIndicatorBehavior : Behavior<ScrollView>
{
    public static readonly BindableProperty IndicatorProperty =
        BindableProperty.Create(
            nameof(Indicator),
            typeof(ScrollDownIndicator),
            typeof(ScrollDownIndicatorBehavior),
            propertyChanged: (bindable, oldValue, newValue) => ((ScrollDownIndicatorBehavior)bindable).Update());

    private ScrollView _scrollView;

    public ScrollDownIndicator Indicator
    {
        get => (ScrollDownIndicator)GetValue(IndicatorProperty);
        set => SetValue(IndicatorProperty, value);
    }

    protected override void OnAttachedTo(ScrollView bindable)
    {
        base.OnAttachedTo(bindable);
        _scrollView = bindable;
        bindable.Scrolled += OnChanged;
        bindable.SizeChanged += OnChanged;
        Update();
    }

    protected override void OnDetachingFrom(ScrollView bindable)
    {
        bindable.Scrolled -= OnChanged;
        bindable.SizeChanged -= OnChanged;
        _scrollView = null;
        base.OnDetachingFrom(bindable);
    }

    private void OnChanged(object sender, EventArgs e) => Update();

    private void Update()
    {
        // The indicator may be set before or after attaching; whichever comes second does the
        // first real update.
        if (Indicator == null || _scrollView == null)
            return;

        // Visible while more than one unit remains below the visible area, which tolerates
        // fractional offsets at the end: for content 1000 high in a view 600 high, ScrollY 300
        // leaves 100 and shows it, while ScrollY 399.5 leaves 0.5 and hides it.
        Indicator.IsVisible = _scrollView.ContentSize.Height - _scrollView.ScrollY - _scrollView.Height > 1;
    }
}
