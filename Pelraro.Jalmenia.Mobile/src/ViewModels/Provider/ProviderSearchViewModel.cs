/*
 * Searches the providers of one clinic type, given by the ClinicType query value. The search goes
 * by distance from a geocoded postal code or address, or by city and clinic, and the result shows
 * as a list and as map pins. InitializeAsync loads the type's providers into _providers and fills
 * the city picker; choosing a city fills the clinic picker from _providers. PerformSearch copies
 * _providers, filters the copies, and rebuilds ProvidersFilteredList and the map pins from the
 * same rows. Search and result views share the page: ShowProviderSearchResult and Title switch
 * between them, and Back returns from results to the search before it leaves the page.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.Maps;
using Map = Microsoft.Maui.Controls.Maps.Map;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.Provider;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Location = Pelraro.Jalmenia.Common.Models.Models.Location;

namespace Pelraro.Jalmenia.Mobile.ViewModels.Provider;

/// <summary>
/// Searching the providers of one clinic type (physiotherapy, chiropractic), by city and clinic
/// or by distance from a postal code or address, and showing them as a list or on a map.
/// </summary>
[QueryProperty(nameof(ClinicType), "ClinicType")]
public partial class ProviderSearchViewModel : BaseViewModel
{
    private readonly IProviderService _providerService;
    /// <summary>
    /// Starts empty, so a search made before loading finishes finds nothing instead of failing on
    /// null.
    /// </summary>
    private List<SecureProxy.Api.Models.Providers> _providers = new();

    /// <summary>
    /// Changing ClinicType also raises a change for SearchProviderPageTitle, which returns this
    /// value.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SearchProviderPageTitle))]
    private string clinicType;

    /// <summary>
    /// Chooses the search mode. The selected mode's button turns dark grey and the other white.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SearchByPostalBackgroundColor), nameof(SearchByCityBackgroundColor))]
    private bool isSearchByPostalCode;

    [ObservableProperty] private string postalCodeOrAddress;
    [ObservableProperty] private string postalCodeOrAddressErrorMessage;
    /// <summary>
    /// Null means no distance was picked. The postal search then uses the last entry of
    /// DistanceFromLocation, 50.
    /// </summary>
    [ObservableProperty] private int? selectedDistance;
    [ObservableProperty] private string selectedCity;
    [ObservableProperty] private string selectedClinic;
    [ObservableProperty] private bool showProviderSearchResult;
    [ObservableProperty] private bool isListTabSelected = true;
    /// <summary>
    /// True after a search that found no provider.
    /// </summary>
    [ObservableProperty] private bool isEmptyProvidesList;

    public string SearchProviderPageTitle => ClinicType;

    public string SearchByCityTitle => GarvorioResources.ProviderSearchBy_City_Text;

    public Color SearchByPostalBackgroundColor => IsSearchByPostalCode ? Colors.DarkGray : Colors.White;

    public Color SearchByCityBackgroundColor => IsSearchByPostalCode ? Colors.White : Colors.DarkGray;

    /// <summary>
    /// The search distances, in kilometres.
    /// </summary>
    public List<int?> DistanceFromLocation { get; } = new() { 5, 10, 25, 50 };

    /// <summary>
    /// Each city once, sorted, and filled by InitializeAsync.
    /// </summary>
    public ObservableCollection<string> ProviderCitiesList { get; } = new();

    /// <summary>
    /// Rebuilt by SearchByCityIndexChanged each time the city changes.
    /// </summary>
    public ObservableCollection<string> ProviderClinicsList { get; } = new();

    public ObservableCollection<Providers> ProvidersFilteredList { get; } = new();

    /// <summary>
    /// After a search, holds one pin per row of ProvidersFilteredList, in the same order.
    /// </summary>
    public Map ProvidersMap { get; } = new();

    public ProviderSearchViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IProviderService providerService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _providerService = providerService;
        Commands.AddRange(new List<IAsyncRelayCommand> { PerformSearchCommand, BackCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.ProviderSearchPage_Title;
        ShowHomeButtons = true;
    }

    /// <summary>
    /// The providers of the clinic type, and the cities where there are providers of any type.
    /// </summary>
    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            // Kept for every search. Only the second call's cities are used for the picker.
            _providers = await _providerService.GetProvidersList(ClinicType);
            // Cleared first, so initializing again does not duplicate cities.
            ProviderCitiesList.Clear();
            foreach (var city in (await _providerService.GetProvidersList(null)).Select(p => p.City).Distinct().Order())
                ProviderCitiesList.Add(city);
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
    private void SearchByPostal() => IsSearchByPostalCode = true;

    [RelayCommand]
    private void SearchByCity() => IsSearchByPostalCode = false;

    /// <summary>
    /// A new city offers that city's clinics.
    /// </summary>
    [RelayCommand]
    private void SearchByCityIndexChanged()
    {
        // The old clinic may not exist in the new city. It is cleared first, so a city search
        // cannot filter on a clinic from another city.
        SelectedClinic = null;
        ProviderClinicsList.Clear();
        // Clinics come from _providers, so only clinics of ClinicType are offered. There is no
        // Distinct, so a clinic name that appears twice in the city is listed twice.
        foreach (var clinic in _providers.Where(p => p.City == SelectedCity).Select(p => p.ClinicName).Order())
            ProviderClinicsList.Add(clinic);
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task PerformSearch()
    {
        // Clears the previous message before validating again.
        PostalCodeOrAddressErrorMessage = null;
        IEnumerable<Providers> found;
        // Each search its own rows, so a row never shows an earlier search's distance.
        var providers = _providers.Select(p => new Providers
        {
            ClinicName = p.ClinicName, ClinicType = p.ClinicType, Address = p.Address, City = p.City,
            PostalCode = p.PostalCode, PhoneNumber = p.PhoneNumber, Latitude = p.Latitude, Longitude = p.Longitude,
        }).ToList();
        if (IsSearchByPostalCode)
        {
            // Blank or whitespace-only input stops here with the required message. The list and
            // pins from the previous search stay as they were.
            if (string.IsNullOrWhiteSpace(PostalCodeOrAddress))
            {
                PostalCodeOrAddressErrorMessage = GarvorioResources.ProviderSearchBy_PostalCodeOrAddress_RequiredErrorMessage;
                return;
            }
            // The input is trimmed before geocoding. A failed lookup or no match gives null.
            var origin = await FindLocation(PostalCodeOrAddress.Trim());
            if (origin == null)
            {
                PostalCodeOrAddressErrorMessage = GarvorioResources.ProviderSearchBy_PostalCodeOrAddress_NoLocationErrorMessage;
                return;
            }
            // Each copy gets its own coordinates and its distance from the origin, rounded to one
            // decimal place; for example, 12.46 km becomes 12.5.
            foreach (var provider in providers)
                provider.Location = new Location
                {
                    Latitude = provider.Latitude,
                    Longitude = provider.Longitude,
                    Distance = Math.Round(origin.CalculateDistance(provider.Latitude, provider.Longitude, DistanceUnits.Kilometers), 1),
                };
            // Keeps rows within the limit, limit included, nearest first. Rounding happens before
            // the comparison: with no distance picked, rows at 50.04 km (50.0) are kept and rows
            // at 50.06 km (50.1) are dropped.
            found = providers.Where(p => p.Location.Distance <= (SelectedDistance ?? DistanceFromLocation.Last())).OrderBy(p => p.Location.Distance);
        }
        else
        {
            // A city search has no starting point, so no distance.
            found = providers.Where(p => (SelectedCity == null || p.City == SelectedCity) && (SelectedClinic == null || p.ClinicName == SelectedClinic));
        }

        // The list and pins are cleared together so both show only this search's rows.
        ProvidersFilteredList.Clear();
        ProvidersMap.Pins.Clear();
        // found is a deferred query, evaluated once here over this search's copies.
        foreach (var provider in found)
        {
            ProvidersFilteredList.Add(provider);
            // The pin takes MAUI's Location type, built from the same coordinates; the model
            // Location with its distance is not used here.
            ProvidersMap.Pins.Add(new Pin
            {
                Label = provider.ClinicName,
                Address = provider.Address,
                Location = new Microsoft.Maui.Devices.Sensors.Location(provider.Latitude, provider.Longitude),
            });
        }
        // Taken from the filled list, so the empty state matches what is shown.
        IsEmptyProvidesList = ProvidersFilteredList.Count == 0;
        ShowProviderSearchResult = true;
        // NewSearch puts back the search view and its title.
        Title = GarvorioResources.ProviderSearchResultPage_Title;
    }

    /// <summary>
    /// Where a postal code or address is, from the device's geocoding; null when it cannot tell.
    /// </summary>
    private static async Task<Microsoft.Maui.Devices.Sensors.Location> FindLocation(string postalCodeOrAddress)
    {
        // Any exception from geocoding is treated as no location, so the user gets the no-location
        // message instead of an application error.
        try
        {
            // Takes the first match. The null-conditional turns a null result into null instead of
            // throwing.
            return (await Geocoding.Default.GetLocationsAsync(postalCodeOrAddress))?.FirstOrDefault();
        }
        catch (Exception)
        {
            return null;
        }
    }

    [RelayCommand]
    private void NewSearch()
    {
        // Inputs and the last results stay as they were; only the view and title change back.
        ShowProviderSearchResult = false;
        Title = GarvorioResources.ProviderSearchPage_Title;
    }

    [RelayCommand]
    private void ListTabSelected() => IsListTabSelected = true;

    [RelayCommand]
    private void MapTabSelected() => IsListTabSelected = false;

    /// <summary>
    /// Back from the results goes back to the search; from the search, to the previous page.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Back()
    {
        if (ShowProviderSearchResult)
            NewSearch();
        else
            await NavigationService.ShellPopAsync();
    }
}
