using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using RightToElectRequest = Pelraro.Jalmenia.SecureProxy.Api.Models.RightToElect;

namespace Pelraro.Jalmenia.Mobile.ViewModels.RightToElect;

/// <summary>
/// The worker signs the election on the signature pad and accepts it: the signature, as an image,
/// is sent with the claim number (or, for a form from the Forms page, with the form and its accident
/// location), and the worker goes back home.
/// </summary>
[QueryProperty(nameof(Notification), nameof(Notification))]
[QueryProperty(nameof(Form), "form")]
[QueryProperty(nameof(RightToElect), nameof(RightToElect))]
[QueryProperty(nameof(ExtractRead), nameof(ExtractRead))]
public partial class SignatureViewModel : BaseViewModel
{
    // The size of the signature image sent: the pad's height, and a width that holds a signature.
    private const double SignatureImageWidth = 300;
    private const double SignatureImageHeight = 115;

    private readonly IInjuryReportService _injuryReportService;
    private readonly IFormsService _formsService;

    public Notification Notification { get; set; }

    public string Form { get; set; }

    public RightToElectRequest RightToElect { get; set; }

    /// <summary>
    /// The pad is shown only once the extract has been read.
    /// </summary>
    [ObservableProperty]
    private bool extractRead;

    /// <summary>
    /// The pad's strokes: the pad adds each one it completes to this collection.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<IDrawingLine> lines = new();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PromptText))]
    private bool hasSignature;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsValidationErrorMessageVisible))]
    private string validationErrorMessage;

    public bool IsValidationErrorMessageVisible => !string.IsNullOrEmpty(ValidationErrorMessage);

    /// <summary>
    /// Shown on the signature line until the worker signs.
    /// </summary>
    public string PromptText => HasSignature ? string.Empty : GarvorioResources.RightToElect_SignaturePromptText;

    public SignatureViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IInjuryReportService injuryReportService,
        IFormsService formsService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _injuryReportService = injuryReportService;
        _formsService = formsService;
        Commands.AddRange(new List<IAsyncRelayCommand> { AcceptCommand, CancelCommand, ReviewExtractCommand, BackButtonCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Dashboard_RightToElect_ActionTitle;
    }

    [RelayCommand]
    private void DrawingLineCompleted(IDrawingLine line)
    {
        HasSignature = Lines.Count > 0;
        ValidationErrorMessage = null;
    }

    [RelayCommand]
    private void SignatureCleared()
    {
        Lines.Clear();
        HasSignature = false;
    }

    /// <summary>
    /// The extract is the page before this one: back to it, to read it again.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task ReviewExtract() => NavigationService.ShellPopAsync();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task BackButton() => NavigationService.ShellPopAsync();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Cancel() => NavigationService.ShellPushRootAsync<DetailHomePage>();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Accept()
    {
        if (!HasSignature)
        {
            ValidationErrorMessage = GarvorioResources.RightToElect_SignatureRequired;
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            using var image = await DrawingView.GetImageStream(Lines, new Size(SignatureImageWidth, SignatureImageHeight), new SolidPaint(Colors.White));
            using var signature = new MemoryStream();
            await image.CopyToAsync(signature);

            string claimNumber = null;
            Notification?.SourceReferenceKeyDat?.TryGetValue(nameof(Claim.ClaimNumber), out claimNumber);
            var data = new RightToElectData
            {
                ClaimNumber = claimNumber,
                SignatureChar = signature.ToArray(),
                Form = Form,
                AccidentAddressLine1Txt = RightToElect?.AccidentAddressLine1Txt,
                AccidentAddressLine2Txt = RightToElect?.AccidentAddressLine2Txt,
                AccidentCityTxt = RightToElect?.AccidentCityTxt,
                AccidentProvinceCd = RightToElect?.AccidentProvinceCd,
                AccidentPostalCodeTxt = RightToElect?.AccidentPostalCodeTxt,
                AccidentCountryCd = RightToElect?.AccidentCountryCd,
            };
            var submitted = await (Form == null ? _injuryReportService.SubmitRightToElect(data) : _formsService.SubmitRightToElect(data));
            if (!submitted)
            {
                await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.GenericError_Title, GarvorioResources.GenericError_Text, GarvorioResources.GenericError_CloseButton);
                return;
            }

            await NavigationService.ShellPushRootAsync<DetailHomePage>();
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
