/*
 * Sets the contact page title and builds a command that opens the device email client for the
 * address passed as the command parameter. It uses a fixed subject and an empty body.
 */
using Microsoft.Maui.Controls;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

public class GeneralContactViewModel : BaseViewModel
{
    /// <summary>
    /// It is settable because InitializeViewModel replaces it each time the page is shown.
    /// </summary>
    public Command SendEmailAddressCommand { get; set; }

    public GeneralContactViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, AnalyticsService analyticsService)
    : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.GeneralContact_Title;

        // Built when the page is shown, after the page bound to the view model, so the binding
        // is told of it.
        SendEmailAddressCommand = new Command(emailAddress =>
        {
            // The parameter is trimmed so surrounding spaces in the bound text are not sent, and
            // the returned task is discarded without being awaited.
            _ = EmailHelper.OpenEmailClient(emailAddress.ToString().Trim(), "myPELRARO mobile app technical assistance", string.Empty);
        });
        OnPropertyChanged(nameof(SendEmailAddressCommand));
    }
}
