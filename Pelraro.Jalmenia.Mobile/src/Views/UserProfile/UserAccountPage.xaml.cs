/*
 * Builds the user account page from its XAML markup, then binds the supplied view model as its
 * data source.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.UserProfile;

public partial class UserAccountPage : BaseNavbarPage
{
	public UserAccountPage(UserAccountViewModel vm)
	{
		InitializeComponent();
		BindingContext = vm;
	}
}
