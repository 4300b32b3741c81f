using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.AccountRegistration;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NoClaimSetupPage : BaseTemplatedPage
{
}
