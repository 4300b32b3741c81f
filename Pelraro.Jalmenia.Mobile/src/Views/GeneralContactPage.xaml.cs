/*
 * Builds the contact page's XAML-defined layout, then stores the view model passed into the
 * constructor as the page's base view model.
 */
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class GeneralContactPage : BaseTemplatedPage
{
    public GeneralContactPage(GeneralContactViewModel generalContactViewModel)
    {
        InitializeComponent();
        BaseViewModel = generalContactViewModel;
    }
}
