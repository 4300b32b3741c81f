/*
 * Hands the injected letter view model to the navbar base constructor, then loads the XAML.
 */
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class LettersPage : BaseNavbarPage
{
    public LettersPage(LetterViewModel letterViewModel) : base(letterViewModel)
    {
        InitializeComponent();
    }
}
