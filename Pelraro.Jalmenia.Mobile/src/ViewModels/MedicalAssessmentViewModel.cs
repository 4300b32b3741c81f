/*
 * Shows one medical assessment and its work capabilities ordered by SortOrder. The assessment
 * either arrives as the MedicalAssessment navigation parameter, as ModifiedWorkViewModel sends it,
 * or is fetched from the return to work service in InitializeAsync. Changing it also raises a
 * change for WorkCapabilities, so the list follows it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The latest medical assessment: its practitioner, report date and work capabilities in their
/// SortOrder. The return to work page passes it; opened from the home, it is fetched.
/// </summary>
[QueryProperty(nameof(MedicalAssessment), nameof(MedicalAssessment))]
public partial class MedicalAssessmentViewModel : BaseViewModel
{
    private readonly IReturnToWorkService _returnToWorkService;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(WorkCapabilities))]
    private MedicalAssessment medicalAssessment;

    /// <summary>
    /// Null when there is no assessment or it has no capability list. Otherwise each read builds a
    /// fresh ordering, so capabilities with SortOrder 3, 1, 2 come out as 1, 2, 3.
    /// </summary>
    public IEnumerable<WorkCapability> WorkCapabilities => MedicalAssessment?.WorkCapabilities?.OrderBy(c => c.SortOrder);

    public MedicalAssessmentViewModel(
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
        Title = GarvorioResources.MedicalAssessment_Title;
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        // An assessment already set through the query property is kept and no request is made;
        // only an empty property triggers the fetch.
        if (MedicalAssessment != null)
            return;
        try
        {
            await SetIsSubmitting(true);
            // On failure the property stays null and the exception goes to
            // OnApplicationErrorOccurred; the finally step clears the busy state in both cases.
            MedicalAssessment = await _returnToWorkService.GetMedicalAssessment();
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
