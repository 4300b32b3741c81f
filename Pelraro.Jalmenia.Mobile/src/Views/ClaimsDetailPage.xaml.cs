/*
 * Loads the page's XAML layout, then binds it to the supplied view model.
 */
namespace Pelraro.Jalmenia.Mobile.Views;

using ViewModels;
using BasePages;

public partial class ClaimsDetailPage : BaseNavbarPage
{
    public ClaimsDetailPage(ClaimsDetailViewModel vm)
    {
        InitializeComponent();
		// From here on, bindings declared in XAML read from this view model.
		BindingContext = vm;
    }
}
