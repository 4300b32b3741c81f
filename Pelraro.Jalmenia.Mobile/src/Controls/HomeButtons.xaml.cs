/*
 * Code-behind for a reusable XAML content view whose markup is compiled at build time.
 */
namespace Pelraro.Jalmenia.Mobile.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HomeButtons : ContentView
{
	public HomeButtons()
    {
		// Creates the controls declared in the XAML markup.
		InitializeComponent();		
	}
}
