/*
 * Builds the XAML page and binds it to the view model supplied through its constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class ModifiedWorkPage : BaseNavbarPage
{
    public ModifiedWorkPage(ModifiedWorkViewModel vm)
    {
       InitializeComponent();
       // Set after InitializeComponent so the XAML bindings resolve against this view model.
       this.BindingContext = vm;
    }
}
