using Pelraro.Jalmenia.Mobile.Views.BasePages;
namespace Pelraro.Jalmenia.Mobile.Views.RightToElect;

public partial class ExtractPage : BaseTemplatedPage
{
	public ExtractPage(ViewModels.RightToElect.ExtractViewModel extractViewModel)
	{
		InitializeComponent();
		// The view model is injected so the click handler can cast BindingContext back to it.
		BindingContext = extractViewModel;
	}

	/// <summary>
	/// async void is required by the Clicked event signature; an exception from the script call is
	/// not caught here.
	/// </summary>
	private async void Continue_Clicked(object sender, EventArgs e)
	{
		// Determine if the WebView content is visible within the display area that a user can reach i.e. the vertical content is the same as the vertical viewport of the webview
		var isBottomOfPage = await browser.EvaluateJavaScriptAsync("IsBottomReached()");
		((ViewModels.RightToElect.ExtractViewModel)BindingContext).ContinueCommand.Execute(Convert.ToBoolean(isBottomOfPage));
	}
}
