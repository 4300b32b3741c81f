using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.RightToElect;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using RightToElectRequest = Pelraro.Jalmenia.SecureProxy.Api.Models.RightToElect;

namespace Pelraro.Jalmenia.Mobile.ViewModels.RightToElect;

/// <summary>
/// The first page of the right to elect, opened from its action on the home page: the extract of
/// the law the election is made under. Once it has been read to its end, an unverified user is
/// sent to the unverified page, a user whose account address does not match the one the claim was
/// reported with to the address mismatch page, and anyone else on to sign. A form opened from the
/// Forms page (its "form" and accident location) has no claim to check and goes on to sign.
/// </summary>
[QueryProperty(nameof(Notification), nameof(Notification))]
[QueryProperty(nameof(Form), "form")]
[QueryProperty(nameof(RightToElect), nameof(RightToElect))]
public partial class ExtractViewModel : BaseViewModel
{
    private readonly IAccountService _accountService;

    /// <summary>
    /// The right to elect notification the home page's action carries: its reference keys hold the
    /// claim number and whether the claim was reported as living outside Alberta.
    /// </summary>
    public Notification Notification { get; set; }

    public string Form { get; set; }

    /// <summary>
    /// The accident location the form's first page took.
    /// </summary>
    public RightToElectRequest RightToElect { get; set; }

    [ObservableProperty]
    private string extractContent;

    public ExtractViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IAccountService accountService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _accountService = accountService;
        Commands.Add(ContinueCommand);
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Dashboard_RightToElect_ActionTitle;
        // The page asks the web view IsBottomReached() when OK is tapped: true once the reader has
        // scrolled to the end of the extract.
        ExtractContent = "<html><head><meta name=\"viewport\" content=\"width=device-width, initial-scale=1\" />"
            + "<script>function IsBottomReached() { return Math.ceil(window.innerHeight + window.scrollY) >= document.body.scrollHeight; }</script>"
            + "</head><body>" + GarvorioResources.RightToElect_ExtractContent + "</body></html>";
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Continue(bool isBottomOfPage)
    {
        if (!isBottomOfPage)
        {
            await NavigationService.CurrentPage().DisplayAlert(Title, GarvorioResources.Global_ErrorMessage_ReadWholeTerms, GarvorioResources.Global_OkButton);
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            var parameters = new Dictionary<string, object> { { nameof(Notification), Notification }, { "form", Form }, { nameof(RightToElect), RightToElect } };
            if (!CurrentUser.IsVerified)
            {
                await NavigationService.ShellPushAsync<UnverifiedUserPage>(parameters);
                return;
            }

            // The claim's reported address and the account's must both be in Alberta or both be
            // outside it. A form from the Forms page has no claim, so nothing to match.
            if (Form == null)
            {
                string reported = null;
                Notification?.SourceReferenceKeyDat?.TryGetValue(DashboardConstants.InjuryReportLiveOutsideOfAlberta, out reported);
                var address = await _accountService.ValidateAddressOutsideAlberta();
                if (address.ValidateAddressOutsideAlbertaResponseCode != AccountValidateAddressOutsideAlbertaResponse.ValidateAddressOutsideAlbertaResponseCodes.Success)
                {
                    throw new InvalidOperationException(address.ValidateAddressOutsideAlbertaResponseCode.ToString());
                }
                var livesOutsideAlberta = address.IsAddressOutsideAlberta;
                if (!bool.TryParse(reported, out var reportedOutsideAlberta) || reportedOutsideAlberta != livesOutsideAlberta)
                {
                    await NavigationService.ShellPushAsync<AddressMismatchPage>(parameters);
                    return;
                }
            }

            parameters.Add(nameof(SignatureViewModel.ExtractRead), true);
            await NavigationService.ShellPushAsync<SignaturePage>(parameters);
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
}
