using Pelraro.Common.Mobile.Behaviors;
using Pelraro.Jalmenia.Mobile.Controls;

namespace Pelraro.Jalmenia.Mobile.ContentBehavior;

/// <summary>
/// Shows the page's scroll-down indicator while the scroll view's content goes on below what is
/// in view, and hides it once the end is in view.
/// </summary>
public class ScrollDownIndicatorBehavior : BindableBehavior<ScrollView>
{
    public static readonly BindableProperty IndicatorProperty = BindableProperty.Create(
        nameof(Indicator),
        typeof(ScrollDownIndicator),
        typeof(ScrollDownIndicatorBehavior),
        propertyChanged: (bindable, oldValue, newValue) => ((ScrollDownIndicatorBehavior)bindable).Update());

    public ScrollDownIndicator Indicator
    {
        get => (ScrollDownIndicator)GetValue(IndicatorProperty);
        set => SetValue(IndicatorProperty, value);
    }

    protected override void OnAttachedTo(ScrollView bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.Scrolled += OnScrolled;
        bindable.PropertyChanged += OnScrollViewPropertyChanged;
        Update();
    }

    protected override void OnDetachingFrom(ScrollView bindable)
    {
        bindable.Scrolled -= OnScrolled;
        bindable.PropertyChanged -= OnScrollViewPropertyChanged;
        base.OnDetachingFrom(bindable);
    }

    private void OnScrolled(object sender, ScrolledEventArgs e) => Update();

    private void OnScrollViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ScrollView.ContentSize) || e.PropertyName == nameof(VisualElement.Height))
        {
            Update();
        }
    }

    private void Update()
    {
        var scrollView = AssociatedObject;
        if (Indicator == null || scrollView == null)
        {
            return;
        }
        Indicator.IsVisible = scrollView.ScrollY + scrollView.Height < scrollView.ContentSize.Height - 1;
    }
}
