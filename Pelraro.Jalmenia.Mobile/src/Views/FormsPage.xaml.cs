/*
 * Hands the injected forms view model to the navbar base constructor, then loads the XAML.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class FormsPage : BaseNavbarPage
{
    public FormsPage(FormsViewModel formsViewModel) : base(formsViewModel)
    {
        InitializeComponent();
    }
}
