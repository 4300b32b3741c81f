/*
 * Loads the dashboard and its claims, turns the dashboard's lock flag into FeatureAvailable, fills
 * ClaimList, and picks a claim again by claim number. The number comes first from the claim
 * already selected and otherwise from a ClaimContext passed by the claim detail page. Each of the
 * five update commands pushes its page with SelectedClaim under the key "Claim", which
 * UpdateUsBaseViewModel receives through its QueryProperty. IsClaimSelected depends on both the
 * lock flag and the selection, and it is re-announced whenever either one changes.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.ContactUs;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ContactUs
{
    /// <summary>
    /// Send us an update: the user picks one of their claims, then the kind of update. A claim
    /// detail page may pass its claim as ClaimContext, which is then picked.
    /// </summary>
    [QueryProperty(nameof(ClaimContext), "ClaimContext")]
    public partial class ContactUsSendUpdateViewModel : BaseViewModel
    {
        private readonly IDashboardService _dashboardService;

        public ContactUsSendUpdateViewModel(INavigationService navigationService,
            IAppInfoHelper appInfoHelper,
            INetworkCancellationService networkCancellationService,
            IDashboardService dashboardService,
            AnalyticsService analyticsService) : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
        {
            _dashboardService = dashboardService;
            Commands.AddRange(new List<IAsyncRelayCommand>
            {
                GoToUpdateUsReturnToWorkCommand,
                GoToUpdateUsModifiedWorkCommand,
                GoToUpdateUsMileageRequestCommand,
                GoToUpdateUsMedicalTreatmentUpdateCommand,
                GoToUpdateUsOtherCommand,
            });
        }

        /// <summary>
        /// The same instance is cleared and refilled, so the picker's binding to it stays valid.
        /// </summary>
        public ObservableCollection<Claim> ClaimList { get; } = new();

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsClaimSelected))]
        private Claim _selectedClaim;

        /// <summary>
        /// Shell sets this from the "ClaimContext" query key. It is read only in InitializeAsync,
        /// so changing it after loading does not change the selection.
        /// </summary>
        [ObservableProperty]
        private Claim _claimContext;

        /// <summary>
        /// False while the account's features are locked; the claim cannot be picked then.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsClaimSelected))]
        private bool _featureAvailable = true;

        public string FeatureLockedSendUpdateMessage => GarvorioResources.FeatureLocked_SendUpdateMessage;

        /// <summary>
        /// True only while features are unlocked and a claim is picked. For example, with the lock
        /// on it is false even when a claim is selected.
        /// </summary>
        public bool IsClaimSelected => FeatureAvailable && SelectedClaim != null;

        public override void InitializeViewModel()
        {
            Title = GarvorioResources.ContactUs_UpdateTitle;
            ShowHomeButtons = true;
        }

        public override async Task InitializeAsync(object parameter)
        {
            try
            {
                await SetIsSubmitting(true);
                // The two calls run one after the other. If either one throws, FeatureAvailable
                // and ClaimList keep their previous values.
                var dashboard = await _dashboardService.GetDashboard();
                var claims = await _dashboardService.GetDashboardClaims();

                // FeatureAvailable is the inverse of the lock flag, so a dashboard that requires
                // the lock makes the claim impossible to pick.
                FeatureAvailable = !dashboard.GetFlag(DashboardConstants.IsFeatureLockRequired);

                // The picker's selection is kept across a return to this page.
                var selectedNumber = SelectedClaim?.ClaimNumber ?? ClaimContext?.ClaimNumber;
                // The number is read before the list is rebuilt because the new list holds new
                // Claim objects, so the match below is by claim number and not by reference. For
                // example, returning with claim 200 already picked keeps 200 even if the context
                // holds 100. A first visit from claim 100's detail page picks 100.
                ClaimList.Clear();
                // A null DashboardClaims leaves the list empty.
                foreach (var dashboardClaim in claims.DashboardClaims ?? new List<DashboardClaim>())
                    ClaimList.Add(dashboardClaim.Claim);
                // When no claim carries the number, SelectedClaim becomes null and IsClaimSelected
                // becomes false.
                SelectedClaim = ClaimList.FirstOrDefault(claim => claim.ClaimNumber == selectedNumber);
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

        [RelayCommand(CanExecute = nameof(CanExecute))]
        private Task GoToUpdateUsReturnToWork() => SafePushAsync<UpdateUsReturnToWorkPage>(nameof(Claim), SelectedClaim);

        [RelayCommand(CanExecute = nameof(CanExecute))]
        private Task GoToUpdateUsModifiedWork() => SafePushAsync<UpdateUsModifiedWorkPage>(nameof(Claim), SelectedClaim);

        [RelayCommand(CanExecute = nameof(CanExecute))]
        private Task GoToUpdateUsMileageRequest() => SafePushAsync<UpdateUsMileageRequestPage>(nameof(Claim), SelectedClaim);

        [RelayCommand(CanExecute = nameof(CanExecute))]
        private Task GoToUpdateUsMedicalTreatmentUpdate() => SafePushAsync<UpdateUsMedicalTreatmentUpdatePage>(nameof(Claim), SelectedClaim);

        [RelayCommand(CanExecute = nameof(CanExecute))]
        private Task GoToUpdateUsOther() => SafePushAsync<UpdateUsOtherPage>(nameof(Claim), SelectedClaim);

        [RelayCommand]
        private void DialPhoneNumber(string phoneNumber)
        {
            PhoneDialer.Default.Open(phoneNumber);
        }
    }
}
