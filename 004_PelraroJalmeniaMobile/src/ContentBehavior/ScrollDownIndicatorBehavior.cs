using Pelraro.Jalmenia.Mobile.Controls;

namespace Pelraro.Jalmenia.Mobile.ContentBehavior;

/// <summary>
/// Shows the page template's scroll-down indicator while the scroll view has more content below,
/// and hides it once the bottom is reached.
/// </summary>
public class ScrollDownIndicatorBehavior : Behavior<ScrollView>
{
    public static readonly BindableProperty IndicatorProperty = BindableProperty.Create(
        nameof(Indicator),
        typeof(ScrollDownIndicator),
        typeof(ScrollDownIndicatorBehavior));

    public ScrollDownIndicator Indicator
    {
        get => (ScrollDownIndicator)GetValue(IndicatorProperty);
        set => SetValue(IndicatorProperty, value);
    }

    protected override void OnAttachedTo(ScrollView scrollView)
    {
        base.OnAttachedTo(scrollView);
        scrollView.Scrolled += OnScrolled;
        scrollView.PropertyChanged += OnScrollViewPropertyChanged;
    }

    protected override void OnDetachingFrom(ScrollView scrollView)
    {
        scrollView.Scrolled -= OnScrolled;
        scrollView.PropertyChanged -= OnScrollViewPropertyChanged;
        base.OnDetachingFrom(scrollView);
    }

    private void OnScrolled(object sender, ScrolledEventArgs e) => Update((ScrollView)sender);

    private void OnScrollViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(ScrollView.ContentSize) or nameof(VisualElement.Height))
            Update((ScrollView)sender);
    }

    private void Update(ScrollView scrollView)
    {
        if (Indicator != null)
            Indicator.IsVisible = scrollView.ContentSize.Height - scrollView.Height - scrollView.ScrollY > 1;
    }
}
