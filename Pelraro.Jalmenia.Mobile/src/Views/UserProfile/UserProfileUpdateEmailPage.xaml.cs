/*
 * Shows the email-update page, building its XAML controls and then binding them to the view model
 * passed in by the caller.
 */
namespace Pelraro.Jalmenia.Mobile.Views.UserProfile;

using Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

public partial class UserProfileUpdateEmailPage : BaseTemplatedPage
{
    public UserProfileUpdateEmailPage(UserProfileUpdateEmailViewModel userProfileUpdateEmailViewModel)
    {
        this.InitializeComponent();

        // Set after InitializeComponent, so the controls created there inherit this view model as
        // their binding source.
        BindingContext = userProfileUpdateEmailViewModel;
    }
}
