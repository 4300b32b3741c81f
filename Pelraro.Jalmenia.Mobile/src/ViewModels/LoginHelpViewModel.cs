/*
 * Backs the login help screen with two commands. One pushes the forgot-password page through shell
 * navigation, and the other opens the device email client addressed to a given address. Both are
 * registered in the base command list and gated by the base CanExecute.
 */
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;

namespace Pelraro.Jalmenia.Mobile.ViewModels
{
    public partial class LoginHelpViewModel : BaseViewModel
    {
        public LoginHelpViewModel(
            INavigationService navigationService,
            IAppInfoHelper appInfoHelper,
            INetworkCancellationService networkCancellationService,
            AnalyticsService analyticsService)

            : base(
                navigationService,
                appInfoHelper,
                networkCancellationService,
                analyticsService)

        {
            // Both commands are added to the base Commands list, which the base class uses to
            // manage them together.
            SetupCommands();
        }

        private void SetupCommands()
        {
            Commands.AddRange(new List<IAsyncRelayCommand>
            {
                ForgotPasswordCommand,
                SendEmailAddressCommand
            });
        }

        /// <summary>
        /// Only the title is set from resources, and nothing is loaded here.
        /// </summary>
        public override void InitializeViewModel()
        {
            Title = GarvorioResources.LoginHelp_Title;
        }

        [RelayCommand(CanExecute = nameof(CanExecute))]
        public async Task ForgotPassword()
        {
            try
            {
                // The submitting flag is raised around the push and lowered in finally, even if
                // navigation throws. Errors go to OnApplicationErrorOccurred rather than
                // propagating.
                await SetIsSubmitting(true);

                // The false argument is passed straight to ShellPushAsync.
                await NavigationService.ShellPushAsync<ForgotPasswordPage>(false);
            }
            catch (Exception ex)
            {
                OnApplicationErrorOccurred(ex);
            }
            finally
            {
                await SetIsSubmitting(false);
            }
        }

        /// <summary>
        /// Nothing is awaited, so a completed task is returned to fit the async command shape.
        /// Unlike ForgotPassword, there is no submitting flag or catch, so a null address makes
        /// Trim throw out to the command.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanExecute))]
        public Task SendEmailAddress(string emailAddress)
        {
            // The address is trimmed. The subject is fixed and the body is empty.
            EmailHelper.OpenEmailClient(emailAddress.Trim(), "myPELRARO mobile app technical assistance",
                string.Empty);

            return Task.CompletedTask;
        }
    }
}
