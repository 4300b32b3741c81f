/*
 * Backs a page for adding, editing or deleting one injury entry (injury type, body part and body
 * side) in an injury report form, or for sending one added injury against a claim when a
 * notification opened the page. Shell navigation may hand in an existing injury through
 * InjuryInfo, and InitializeAsync then loads the pick lists and copies that injury into the
 * selections. ValidateInjuryInfo asks the service whether the type and body part go together and
 * whether a side is needed. IsPageValid sets the error texts that Add and Save check before
 * changing the form's shared injury list and popping the page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

[QueryProperty(nameof(InjuryInfo), nameof(InjuryInfo))]
[QueryProperty(nameof(Notification), nameof(Notification))]
public partial class InjuryReportAddEditInjuryDetailInfoViewModel : InjuryReportBaseViewModel
{
    /// <summary>
    /// Set only once a passed-in injury is found in the form's list; it stays null for a new entry,
    /// and Save and Delete act on this same instance.
    /// </summary>
    private InjuryReportInjuryDetailInfo _injury;

    /// <summary>
    /// Recomputed from _injury, so the setter and InitializeAsync raise its change by hand after
    /// loading an existing entry.
    /// </summary>
    public bool IsNewInjury => _injury == null;

    /// <summary>
    /// The home's missing-injury action that opened the page, if any: the injury added is then sent
    /// for its claim instead of going into the report.
    /// </summary>
    public Notification Notification { get; set; }

    [ObservableProperty]
    private bool _isInjuryComboErrorMessageVisible;

    [ObservableProperty]
    private string _injuryComboErrorMessage;

    [ObservableProperty]
    private List<string> _injuryTypes;

    [ObservableProperty]
    private string _selectedInjuryType;

    [ObservableProperty]
    private bool _isInjuryTypeErrorMessageVisible;

    [ObservableProperty]
    private string _injuryTypeErrorMessage;

    [ObservableProperty]
    private bool _isSideOfBodyVisible;

    [ObservableProperty]
    private List<string> _bodySides;

    [ObservableProperty]
    private string _selectedBodySide;

    [ObservableProperty]
    private bool _isSideOfBodyErrorMessageVisible;

    [ObservableProperty]
    private string _sideOfBodyErrorMessage;

    [ObservableProperty]
    private List<string> _bodyParts;

    [ObservableProperty]
    private string _selectedBodyPart;

    /// <summary>
    /// Unlike the other error pairs, visibility here is derived from the text, so setting the
    /// message alone shows or hides it.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsBodyPartErrorMessageVisible))]
    private string _bodyPartErrorMessage;

    public bool IsBodyPartErrorMessageVisible => !string.IsNullOrWhiteSpace(BodyPartErrorMessage);
    public bool DisplayNeedHelp => false;

    [ObservableProperty]
    private string _pageInfoErrorMessage;

    public InjuryReportAddEditInjuryDetailInfoViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService) : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        SetupCommands();
    }

    private void SetupCommands()
    {
        Commands.AddRange(new List<IAsyncRelayCommand>
        {
            AddCommand,
            DeleteCommand,
            SaveCommand,
            DeleteCommand
        });
    }

    private InjuryReportInjuryDetailInfo _injuryReportInjuryDetailInformation;
    /// <summary>
    /// Keeps whatever value navigation passed, even one that is then rejected; only _injury marks
    /// an accepted entry.
    /// </summary>
    public InjuryReportInjuryDetailInfo InjuryInfo
    {
        get => _injuryReportInjuryDetailInformation;
        set
        {
            _injuryReportInjuryDetailInformation = value;
            if (value != null)
            {
                // An entry that is not in the current form's list cannot be edited here, so the
                // page is popped without loading any selections.
                if (!InjuryReportForm.InjuryDetail.Injuries.Contains(value))
                {
                    _ = Close();
                    return;
                }
                _injury = value;
                // The body side is shown when the saved entry has one, so an edit keeps its side
                // field visible before any new validation.
                SelectedInjuryType = _injury.InjuryType;
                SelectedBodySide = _injury.InjuredBodySide;
                SelectedBodyPart = _injury.InjuredBodyPart;
                IsSideOfBodyVisible = !string.IsNullOrEmpty(_injury.InjuredBodySide);
                OnPropertyChanged(nameof(IsNewInjury));
            }
        }
    }

    public async Task InitializeAsync()
    {
        try
        {
            // The injury types are sorted alphabetically for display, while body parts keep the
            // order the service returns.
            var injuryTypes = await InjuryReportService.FetchInjuryTypes();
            
            BodySides = InjuryReportHelper.Instance.BodySides;

            InjuryTypes = injuryTypes.NatureOfInjuries.OrderBy(injury => injury).ToList();
            BodyParts = injuryTypes.PartOfBodies;

            // Clears any errors left on the view model before a fresh start of the page.
            IsInjuryTypeErrorMessageVisible = false;
            InjuryTypeErrorMessage = string.Empty;
            IsInjuryComboErrorMessageVisible = false;
            InjuryComboErrorMessage = string.Empty;
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            // The base setup and the list loading both finish before the form's injuries are read
            // and the passed entry is checked against them.
            await SetIsSubmitting(true);
            await base.InitializeAsync(parameter);
            await InitializeAsync();
        
            var injuries = InjuryReportForm.InjuryDetail.Injuries;

            if (InjuryInfo != null)
            {
                // Repeats the setter's membership check, because the form may only be ready at
                // this point; an unknown entry closes the page.
                if (!injuries.Contains(InjuryInfo))
                {
                    await NavigationService.ShellPopAsync();
                    return;
                }
                _injury = InjuryInfo;
                SelectedInjuryType = _injury.InjuryType;
                SelectedBodySide = _injury.InjuredBodySide;
                SelectedBodyPart = _injury.InjuredBodyPart;

                IsSideOfBodyVisible = !string.IsNullOrEmpty(_injury.InjuredBodySide);
                OnPropertyChanged(nameof(IsNewInjury));
            }
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }
    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
    }

    private async Task Close()
    {
        await NavigationService.ShellPopAsync();
    }

    /// <summary>
    /// Cancelling here only leaves this page; the report form keeps whatever was already in its
    /// injury list.
    /// </summary>
    protected override async Task CancelInjuryReport()
    {
        try
        {
            await SetIsSubmitting(true);
            await Close();
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Add()
    {
        try
        {
            await SetIsSubmitting(true);
            // Returns without closing, so the error messages that IsPageValid set stay on screen.
            if (!IsPageValid())
            {
                return;
            }
            InjuryReportInjuryDetailInfo injury = new()
            {
                InjuryType = SelectedInjuryType,
                InjuredBodyPart = SelectedBodyPart,
                InjuredBodySide = SelectedBodySide
            };

            // With a notification, the new injury is never added to the report form; only the
            // service call gets it.
            if (Notification != null)
            {
                // The claim number is looked up under the key named after Claim.ClaimNumber, and
                // the text is the injury type, a comma and a space, then the injury's detail
                // string. A false result goes to the error handler and leaves the page open.
                if (!await InjuryReportService.UpdateInjury(Notification.SourceReferenceKeyDat?.GetValueOrDefault(nameof(Claim.ClaimNumber)), $"{injury.InjuryType}, {injury.InjuryDetailString}"))
                {
                    throw new Exception();
                }
                await Close();
                return;
            }

            // The list is created on first use so that the first injury of a report can be added.
            if (InjuryReportForm.InjuryDetail.Injuries == null)
            {
                InjuryReportForm.InjuryDetail.Injuries = new();
            }
            InjuryReportForm.InjuryDetail.Injuries.Add(injury);
            await Close();
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Save()
    {
        try
        {
            await SetIsSubmitting(true);
            if (!IsPageValid())
            {
                return;
            }
            // The entry is changed in place; because it is the same instance held in the form's
            // list, the form sees the change without a re-add.
            _injury.InjuryType = SelectedInjuryType;
            _injury.InjuredBodyPart = SelectedBodyPart;
            _injury.InjuredBodySide = SelectedBodySide;

            await Close();
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Delete()
    {
        try
        {
            await SetIsSubmitting(true);
            // A confirmation dialog comes first; if it is dismissed with the cancel choice,
            // nothing is removed and the page stays open.
            var result = await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.InjuryReport_AddEditDetailInfo_DeleteTitle,
                GarvorioResources.InjuryReport_AddEditDetailInfo_DeleteText,
                GarvorioResources.InjuryReport_AddEditDetailInfo_Delete,
                GarvorioResources.InjuryReport_AddEditDetailInfo_DeleteCancel);

            if (result)
            {
                // The exact instance loaded at start is removed from the shared list.
                InjuryReportForm.InjuryDetail.Injuries.Remove(_injury);
                await Close();
            }
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand]
    public async Task ValidateInjuryInfo()
    {
        // Nothing is checked until both an injury type and a body part are chosen, so choosing the
        // first of the two raises no error.
        if (string.IsNullOrEmpty(SelectedInjuryType) || string.IsNullOrEmpty(SelectedBodyPart))
        {
            return;
        }

        try
        {
            var injuryValidationResponse = await InjuryReportService.ValidateInjuryInfo(new ValidateInjury
            {
                NatureOfInjury = SelectedInjuryType,
                PartOfBody = SelectedBodyPart
            });

            var responseCode = injuryValidationResponse.Item1;
            var responseMessage = injuryValidationResponse.Item2;
            
            // Any code other than success goes to the error handler, leaving the combination flag
            // and side visibility as they were.
            if (responseCode != ValidateInjuryResponse.ValidateInjuryResponseCodes.Success)
            {
                throw new Exception();
            }

            // The combination flag stays set until a later call passes, and IsPageValid refuses
            // the page while it is shown.
            if (!responseMessage.ValidNatureOfInjuryPartOfBodyCombination)
            {
                IsInjuryComboErrorMessageVisible = true;
                InjuryComboErrorMessage = GarvorioResources.InjuryReport_ErrorMessage_InjuryComboInvalid;
            }
            else
            {
                IsInjuryComboErrorMessageVisible = false;
                InjuryComboErrorMessage = string.Empty;
            }

            IsSideOfBodyVisible = responseMessage.PartOfBodyRequiresSide;
            // When no side is needed, the side is cleared so the side check passes and Add or Save
            // stores an empty side.
            if (!IsSideOfBodyVisible)
            {
                SelectedBodySide = string.Empty;
            }
        }
        catch (Exception exception)
        {
            OnApplicationErrorOccurred(exception);
        }
    }
    
    protected override bool IsPageValid()
    {
        // Every check below runs even after one fails, so all the error messages are refreshed in
        // one pass.
        var isPageValid = true;

        if (string.IsNullOrWhiteSpace(SelectedInjuryType))
        {
            isPageValid = false;
            IsInjuryTypeErrorMessageVisible = true;
            InjuryTypeErrorMessage = GarvorioResources.InjuryReport_ErrorMessage_InjuryTypeRequired;
        }
        else
        {
            IsInjuryTypeErrorMessageVisible = false;
            InjuryTypeErrorMessage = string.Empty;
        }

        if (string.IsNullOrWhiteSpace(SelectedBodyPart))
        {
            isPageValid = false;
            BodyPartErrorMessage = GarvorioResources.InjuryReport_ErrorMessage_BodyPartRequired;
        }
        else
        {
            BodyPartErrorMessage = string.Empty;
        }

        // A side is required only while the side field is shown, which ValidateInjuryInfo or a
        // loaded entry decides.
        if (IsSideOfBodyVisible && string.IsNullOrEmpty(SelectedBodySide))
        {
            isPageValid = false;
            IsSideOfBodyErrorMessageVisible = true;
            SideOfBodyErrorMessage = GarvorioResources.InjuryReport_ErrorMessage_SideOfBodyRequired;
        }
        else
        {
            IsSideOfBodyErrorMessageVisible = false;
            SideOfBodyErrorMessage = string.Empty;
        }

        var currentInjuryInfo = new InjuryReportInjuryDetailInfo
        {
            InjuryType = SelectedInjuryType,
            InjuredBodyPart = SelectedBodyPart,
            InjuredBodySide = SelectedBodySide
        };

        // The entry being edited is skipped, so saving it unchanged is not a duplicate, while a
        // new entry is compared against all of them. For example, with a list holding Cut, Hand,
        // Left, adding Cut, Hand, Left fails, but re-saving that same entry passes. A missing
        // detail or list counts as no duplicate through the comparison with true.
        var duplicateInjuryDetailExists = InjuryReportForm.InjuryDetail?.Injuries?.Any(injury =>
            injury != _injury &&
            injury.InjuryType == currentInjuryInfo.InjuryType &&
            injury.InjuredBodyPart == currentInjuryInfo.InjuredBodyPart &&
            injury.InjuredBodySide == currentInjuryInfo.InjuredBodySide) == true;

        if (duplicateInjuryDetailExists)
        {
            isPageValid = false;
            PageInfoErrorMessage = GarvorioResources.InjuryReport_ErrorMessage_DuplicateInjuryDetail;
            IsPageValidationErrorVisible = true;
        }
        else
        {
            PageInfoErrorMessage = string.Empty;
            IsPageValidationErrorVisible = false;
        }
        
        // This flag comes from the last ValidateInjuryInfo result and is not re-checked here.
        if (IsInjuryComboErrorMessageVisible)
        {
            isPageValid = false;
        }

        return isPageValid;
    }
}
