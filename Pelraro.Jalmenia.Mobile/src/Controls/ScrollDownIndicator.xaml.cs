/*
 * A MAUI content view whose visual content is defined in companion XAML.
 */
using Microsoft.Maui.Controls;

namespace Pelraro.Jalmenia.Mobile.Controls;

public partial class ScrollDownIndicator : ContentView
{
    public ScrollDownIndicator()
    {
        // Loads the XAML-declared elements into this view.
        this.InitializeComponent();
    }
}
