/*
 * Builds the XAML-defined page and binds it to the view model passed to its constructor.
 */
using Pelraro.Jalmenia.Mobile.ContentViews;
using Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.UserProfile;

public partial class UserProfileAddEditPhonePage : BaseTemplatedPage
{
    public UserProfileAddEditPhonePage(UserProfileAddEditPhoneViewModel userProfileAddEditPhoneViewModel)
    {
         InitializeComponent();

         // Assigned after InitializeComponent, so the XAML elements exist and take this view model
         // as their binding source.
         BindingContext = userProfileAddEditPhoneViewModel;
    }
}
