/*
 * Builds the XAML-defined page, then binds it to the view model passed to the constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.T5;

namespace Pelraro.Jalmenia.Mobile.Views.T5;

public partial class SelectionConfirmationPage : Views.BasePages.BaseNavbarPage
{
    public SelectionConfirmationPage(SelectionConfirmationViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
