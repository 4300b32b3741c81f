/*
 * Decides which return to work actions the page offers and opens them. InitializeAsync asks the
 * return to work service whether the user may fill in the modified work questionnaire, and it
 * fetches the latest medical assessment. The assessment is kept in a field so the
 * MedicalAssessment command can hand it to the assessment page, and that page then does not fetch
 * it again.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// Return to work planning: what modified work is, the way to the questionnaire of modified work
/// options while the user may choose them, and to the latest medical assessment when there is one.
/// </summary>
public partial class ModifiedWorkViewModel : BaseViewModel
{
    private readonly IReturnToWorkService _returnToWorkService;
    /// <summary>
    /// Null until loading succeeds, and null when the user has no assessment; it is passed as it
    /// stands to the assessment page.
    /// </summary>
    private MedicalAssessment _medicalAssessment;

    [ObservableProperty]
    private bool isReturnToWorkQuesBtnVisible;

    [ObservableProperty]
    private bool isMedicalAssessmentBtnVisible;

    public ModifiedWorkViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IReturnToWorkService returnToWorkService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _returnToWorkService = returnToWorkService;
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.ReturnToWork_Title;
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            // Set before the assessment fetch, so if that fetch fails the questionnaire button can
            // still show while the assessment button stays hidden.
            IsReturnToWorkQuesBtnVisible = await _returnToWorkService.IsEligibleForModifiedWork();
            _medicalAssessment = await _returnToWorkService.GetMedicalAssessment();
            // Both conditions must hold: an assessment must exist and the app-wide
            // MedicalAssessmentDisabled switch must be off.
            IsMedicalAssessmentBtnVisible = _medicalAssessment != null && !App.CurrentApplication.MedicalAssessmentDisabled;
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
    /// Learn more: what modified work means, in an alert the user closes.
    /// </summary>
    [RelayCommand]
    private Task Click()
    {
        // The alert has no title. The three messages are joined with two line breaks, which leaves
        // a blank line between paragraphs.
        return NavigationService.CurrentPage().DisplayAlert(
            null,
            string.Join(Environment.NewLine + Environment.NewLine,
                GarvorioResources.ModifiedWork_Education_Popup_Message1,
                GarvorioResources.ModifiedWork_Education_Popup_Message2,
                GarvorioResources.ModifiedWork_Education_Popup_Message3),
            GarvorioResources.ModifiedWork_EducationPopup_Button);
    }

    [RelayCommand]
    private Task ReturnToWorkQues() => SafePushAsync("ModifiedWorkOptionsPage");

    [RelayCommand]
    private Task MedicalAssessment() => SafePushAsync("MedicalAssessmentPage", new Dictionary<string, object> { { nameof(SecureProxy.Api.Models.MedicalAssessment), _medicalAssessment } });
}
