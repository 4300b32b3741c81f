/*
 * Collects the accident address for an election form and passes it on. Form and Standalone arrive
 * as the "form" and "standalone" query values. Form picks the title: C1040, or else C169. The page
 * binds the six address fields. On Next, they are copied into a RightToElect request and pushed to
 * ExtractPage with both query values unchanged.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using RightToElectRequest = Pelraro.Jalmenia.SecureProxy.Api.Models.RightToElect;

namespace Pelraro.Jalmenia.Mobile.ViewModels.RightToElect;

/// <summary>
/// The first step of an election form (C1040 or C169, the "form" query value): where the
/// accident happened. Next hands the form and its accident location on to the extract.
/// </summary>
[QueryProperty(nameof(Form), "form")]
[QueryProperty(nameof(Standalone), "standalone")]
public partial class AccidentLocationViewModel : BaseViewModel
{
    /// <summary>
    /// Any value other than "C1040", including null, gives the C169 title.
    /// </summary>
    [ObservableProperty]
    private string form;

    /// <summary>
    /// Not read in this class, only passed on to the next page.
    /// </summary>
    [ObservableProperty]
    private string standalone;

    /// <summary>
    /// Next sends the address fields as entered. Nothing here checks that any of them is filled.
    /// </summary>
    [ObservableProperty]
    private string addressLine1;

    [ObservableProperty]
    private string addressLine2;

    [ObservableProperty]
    private string city;

    [ObservableProperty]
    private string province;

    [ObservableProperty]
    private string postalCode;

    [ObservableProperty]
    private string country;

    public AccidentLocationViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        // Next is the only command here with a CanExecute, and the only one added to Commands.
        Commands.Add(NextCommand);
    }

    public override void InitializeViewModel()
    {
        // Compared with nameof, so Form must hold the enum member's exact name.
        Title = Form == nameof(RightToElectForm.C1040) ? GarvorioResources.Forms_ButtonTitle_C1040 : GarvorioResources.Forms_ButtonTitle_C169;
    }

    /// <summary>
    /// The request is built when Next runs, so it holds the fields' values at that moment.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Next() => SafePushAsync("ExtractPage", new Dictionary<string, object>
    {
        { "form", Form },
        { "standalone", Standalone },
        {
            "RightToElect", new RightToElectRequest
            {
                AccidentAddressLine1Txt = AddressLine1,
                AccidentAddressLine2Txt = AddressLine2,
                AccidentCityTxt = City,
                AccidentProvinceCd = Province,
                AccidentPostalCodeTxt = PostalCode,
                AccidentCountryCd = Country,
            }
        },
    });
}
