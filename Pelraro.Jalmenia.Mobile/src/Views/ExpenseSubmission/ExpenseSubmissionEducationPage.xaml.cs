using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;

/// <summary>
/// The expenses that can be submitted, by kind; shown before a user's first submission and from
/// the link on the expense pages. Closing it goes back to the page that opened it.
/// </summary>
public partial class ExpenseSubmissionEducationPage : BaseTemplatedPage
{
    public ExpenseSubmissionEducationPage()
    {
        InitializeComponent();
    }

    private async void ContactUs_Tapped(object sender, TappedEventArgs e)
    {
        await Shell.Current.GoToAsync("ContactUsLandingPage");
    }

    private async void CloseButton_Clicked(object sender, EventArgs e)
    {
        await Shell.Current.Navigation.PopAsync();
    }
}
