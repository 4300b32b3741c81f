/*
 * Builds this page from its XAML and uses the view model passed to the constructor as the source
 * for its bindings.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class AccountVerificationPage : BaseTemplatedPage
{
	/// <summary>
	/// The caller supplies the view model; the page never creates one itself.
	/// </summary>
	public AccountVerificationPage(AccountVerificationViewModel accountVerificationViewModel)
	{
		InitializeComponent();
		BindingContext = accountVerificationViewModel; 
	}
}
