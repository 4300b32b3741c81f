/*
 * Code-behind for a content view whose layout is defined in XAML.
 */
namespace Pelraro.Jalmenia.Mobile.ContentViews;

public partial class PageLevelValidationErrorView : ContentView
{
    public PageLevelValidationErrorView()
    {
        // Loads the XAML-declared controls into this view.
        InitializeComponent();
    }
}
