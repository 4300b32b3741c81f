/*
 * Backs a screen that lists letters and opens one as a PDF. Initialization loads all letters, or
 * the letters for one claim when a ClaimContext arrives through the navigation query. Results are
 * sorted newest first into the observable Letters collection, and flags are set for the empty and
 * service-unavailable cases. Opening a letter clears the file cache, downloads and saves the
 * document under a name built from the letter's fields, submits a view event and then shows the
 * saved file. Both flows set the submitting state around their work and pass exceptions to
 * OnApplicationErrorOccurred.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common.Models.Letters;
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.Common.Models.Responses;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Claim = Pelraro.Jalmenia.SecureProxy.Api.Models.Claim;
using ResponseCodes = Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes.ResponseCodes;
using SystemEventRequest = Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects.SystemEventRequest;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

[QueryProperty("ClaimContext", "ClaimContext")]
public partial class LetterViewModel : BaseViewModel
{
    #region Fields

    /// <summary>
    /// Assigning a new collection also raises a change notification for IsLettersEmpty, but the
    /// flag's value is set explicitly in LoadLetters.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsLettersEmpty))]
    private ObservableCollection<Letter> _letters;

    [ObservableProperty]
    public bool _isLettersEmpty;

    /// <summary>
    /// Set to true when a load returns no letters and the response code is ServiceUnavailable;
    /// otherwise an empty result sets IsLettersEmpty instead.
    /// </summary>
    [ObservableProperty]
    public bool _isLettersUnavailable;

    [ObservableProperty]
    private Claim _claimContext;

    /// <summary>
    /// Each LoadLetters call replaces this source. InitializeAsync cancels the current one when a
    /// claim context is present, so a load that started earlier stops at its token checks instead
    /// of filling the list.
    /// </summary>
    private CancellationTokenSource _refreshCancellationTokenSource;

    #endregion

    #region Properties

    private ILetterService LetterService { get; }

    private IFileService FileService { get; }

    private IPDFViewerService PDFViewerService { get; }

    private ISystemEventService SystemEventService { get; }

    #endregion

    #region Constructors

    public LetterViewModel(ILetterService letterService,
        IFileService fileService,
        IPDFViewerService pdfViewerService,
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        ISystemEventService systemEventService,
        AnalyticsService analyticsService)

        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)

    {
        LetterService = letterService;
        FileService = fileService;
        PDFViewerService = pdfViewerService;
        SystemEventService = systemEventService;
        SetupCommands();
    }

    #endregion

    #region Methods

    private void SetupCommands()
    {
        // Adds both commands to the base class's Commands list.
        Commands.AddRange(new List<IAsyncRelayCommand>
        {
            OpenLetterCommand,
            LoadLettersCommand
        });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.LetterScreen_Title;
        Letters = [];
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            // The finally block resets the submitting state even when loading throws.
            await SetIsSubmitting(true);

            await base.InitializeAsync(parameter);

            // A claim context switches the screen to claim-filtered mode and hides the home
            // buttons.
            if (ClaimContext != null)
            {
                _refreshCancellationTokenSource?.Cancel();
                ShowHomeButtons = false;                
                AnalyticsService.TrackCustomEvent(AnalyticsHelper.GetTrackingTag(this), "SpecificClaim");
            }

            await LoadLetters();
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

    [RelayCommand]
    private async Task LoadLetters()
    {
        _refreshCancellationTokenSource = new CancellationTokenSource();
        var token = _refreshCancellationTokenSource.Token;

        var lettersResponse = new GetLettersResponse();
        try
        {
            // The fetch runs off the UI thread. The token passed to Task.Run only stops the task
            // from starting if it is already cancelled, so the explicit checks inside handle
            // cancellation before and after the service call.
            await Task.Run(async () =>
            {
                if (token.IsCancellationRequested) return;

                if (ClaimContext == null)
                {
                    lettersResponse = await LetterService.GetAllLetters();
                }
                else
                {
                    lettersResponse = await LetterService.GetLettersByClaimNumber(ClaimContext.ClaimNumber);
                }

                if (token.IsCancellationRequested) return;

                // Letters is bound to the UI, so it is cleared and refilled on the main thread.
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                Letters?.Clear();


                // A null list and an empty list are treated the same way. For example, null
                // Letters with code ServiceUnavailable sets IsLettersUnavailable, while any other
                // code sets IsLettersEmpty.
                if (lettersResponse.Letters == null || lettersResponse.Letters.Count <= 0)
                {
                    if (lettersResponse.BaseResponseCode == ResponseCodes.ServiceUnavailable)
                    {
                        IsLettersUnavailable = true;
                    }
                    else
                    {
                        IsLettersEmpty = true;
                    }
                }
                else
                {
                    // Letters are ordered by sent date, newest first, so a letter sent in March is
                    // listed above one sent in February.
                    var sortedLetters = lettersResponse.Letters.OrderByDescending(l => l.LetterSentDate);
                    foreach (var letter in sortedLetters)
                    {
                        Letters.Add(letter);
                    }

                    // This branch runs only when the response held at least one letter, so the
                    // value recomputed here comes out false.
                    IsLettersEmpty = Letters.Count <= 0;
                }
                });
            }, token);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
    }

    [RelayCommand]
    private void ClearLetters()
    {
        Letters?.Clear();
    }

    /// <summary>
    /// Whether the command can run is decided by the CanExecute member.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    public async Task OpenLetter(Letter letter)
    {
        try
        {
            await SetIsSubmitting(true);

            // The download must finish first, because the file is saved under the same name that
            // BuildFileName produces for the path below.
            await DownloadLetter(letter);

            var systemEventRequest = new SystemEventRequest
            {
                ClaimNumber = letter.ClaimNumber,
                EventTypeCd = "VIEW_LETTER",
                EventTypeTxt = letter.DocumentFormCode,
            };

            await SystemEventService.SubmitSystemEvent(systemEventRequest);

            var filePath = FileService.BuildFilePath(BuildFileName(letter));

            // On iOS the in-app PDF viewer is tried first, and any exception it throws falls back
            // to the system launcher.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                try
                {
                    PDFViewerService.IosViewPdf(filePath, BuildFileName(letter));
                }
                catch (Exception)
                {
                    await Launcher.OpenAsync(new OpenFileRequest { File = new ReadOnlyFile(filePath) });
                }
            }
            else
            {
                await Launcher.OpenAsync(new OpenFileRequest { File = new ReadOnlyFile(filePath) });
            }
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

    private async Task DownloadLetter(Letter letter)
    {
        // The cache is cleared before every download.
        FileService.ClearCache();

        var request = new GetDocumentRequest
        {
            ClaimNumber = letter.ClaimNumber,
            DocumentId = letter.DocumentId,
            VersionNumber = letter.VersionNumber
        };

        // The document is fetched and written to the cache off the UI thread, and the awaited task
        // surfaces any failure to OpenLetter's catch block.
        await Task.Run(async () =>
        {
            var documentBytes =
                await LetterService.GetDocument(request);

            FileService.SaveFileToCache(BuildFileName(letter), documentBytes);
        });
    }

    /// <summary>
    /// Joins the letter name, claim number and sent date with underscores and appends ".pdf". The
    /// date uses the current culture's full month name, a two-digit day and a four-digit year.
    /// </summary>
    private string BuildFileName(Letter letter)
    {
        return string.Join("_",
            [
                letter.LetterName,
                letter.ClaimNumber,
                letter.LetterSentDate.ToString("MMMM dd, yyyy")
            ]) + ".pdf";
    }

    #endregion
}
