using Pelraro.Jalmenia.Mobile.Helpers;

namespace Pelraro.Jalmenia.Mobile.ContentViews;

/// <summary>
/// The technical support contact: what to do, and the support e-mail address, which opens a new
/// message when tapped.
/// </summary>
public partial class EBusContactInfoView : ContentView
{
    public EBusContactInfoView()
    {
        InitializeComponent();
    }

    private async void OnEmailTapped(object sender, TappedEventArgs e)
    {
        await EmailHelper.OpenEmailClient(ContactInfo.EBusinessSupportEmail, "myPELRARO mobile app technical assistance", string.Empty);
    }
}
