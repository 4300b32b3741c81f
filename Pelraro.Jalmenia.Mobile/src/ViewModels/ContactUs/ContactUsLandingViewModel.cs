/*
 * Sets the contact landing page's title, exposes the general information text, dials a number that
 * the view passes in, and pushes either the send update page or the technical issues page by page
 * type. The pushes carry no parameters.
 */
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.ContactUs;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ContactUs
{
    /// <summary>
    /// Contact us: call the contact centre, send an update (verified users) or report a technical
    /// issue.
    /// </summary>
    public partial class ContactUsLandingViewModel : BaseViewModel
    {
        public ContactUsLandingViewModel(INavigationService navigationService,
            IAppInfoHelper appInfoHelper,
            INetworkCancellationService networkCancellationService,
            AnalyticsService analyticsService) : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
        {
            Commands.AddRange(new List<IAsyncRelayCommand> { GoToSubmitUpdateCommand, GoToTechnicalIssuesCommand });
        }

        public string ContactUsGeneralInformation => GarvorioResources.ContactUsLandingPage_GeneralInformation;

        public override void InitializeViewModel()
        {
            Title = GarvorioResources.ContactUsLandingPage_Title;
            ShowHomeButtons = true;
        }

        [RelayCommand]
        private void CallNow(string phoneNumber)
        {
            // The phone number comes from the view as the command parameter.
            PhoneDialer.Default.Open(phoneNumber);
        }

        [RelayCommand(CanExecute = nameof(CanExecute))]
        private Task GoToSubmitUpdate() => SafePushAsync<ContactUsSendUpdatePage>();

        [RelayCommand(CanExecute = nameof(CanExecute))]
        private Task GoToTechnicalIssues() => SafePushAsync<ContactUsTechnicalIssuesPage>();
    }
}
