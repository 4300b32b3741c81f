/*
 * Builds the terms and conditions page from XAML and binds it directly to the injected view model.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class TermsAndConditionPage : BaseNavbarPage
{
    public TermsAndConditionPage(TermsAndConditionViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
