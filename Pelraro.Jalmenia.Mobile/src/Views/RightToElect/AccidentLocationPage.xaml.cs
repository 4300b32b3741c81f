/*
 * Builds the right-to-elect accident location page from XAML, then gives the injected view model
 * to the templated base through BaseViewModel.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.RightToElect;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.RightToElect;

public partial class AccidentLocationPage : BaseTemplatedPage
{
    public AccidentLocationPage(AccidentLocationViewModel accidentLocationViewModel)
    {
        InitializeComponent();
        BaseViewModel = accidentLocationViewModel;
    }
}
