/*
 * Navbar page that builds its XAML layout, then binds it to the view model passed in.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;
public partial class CommitmentPage : BaseNavbarPage
{

    public CommitmentPage(CommitmentViewModel vm)
    {
        InitializeComponent();        
      
        // Set after InitializeComponent, so the XAML elements exist when their bindings resolve.
        BindingContext = vm;
    }
}
