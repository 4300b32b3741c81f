using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

/// <summary>
/// The questionnaire of modified work options, opened from the return to work page.
/// </summary>
public partial class ModifiedWorkOptionsPage : BaseNavbarPage
{
    public ModifiedWorkOptionsPage(ModifiedWorkOptionsViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
