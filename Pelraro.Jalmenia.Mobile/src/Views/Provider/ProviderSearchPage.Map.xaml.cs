/*
 * Sets up the provider search map page each time it appears. If no condition is set, an alert is
 * shown and its callback navigates back; otherwise it resolves a zip code, validates it, picks a
 * map center and zoom, passes the query inputs to the map control, centers the map and queues the
 * filter query. A pin template built in code gives every map pin a card with name, address lines,
 * a directions link and a tappable phone number. The card's styles are looked up in page resources
 * first, then in application resources.
 */
using Microsoft.Maui.Controls.Maps;
using Pelraro.Jalmenia.Mobile.Models.Provider;
using Pelraro.Jalmenia.Mobile.Validation;
using Pelraro.Jalmenia.Mobile.ViewModels.Provider;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
using Pelraro.Jalmenia.Mobile.Views.Controls;
using Location = Pelraro.Jalmenia.Common.Models.Models.Location;
using Pin = Microsoft.Maui.Controls.Maps.Pin;

namespace Pelraro.Jalmenia.Mobile.Views.Provider;

public partial class ProviderSearchPage : BaseNavbarPage
{
    public ProviderSearchViewModel VM { get; set; }
    public bool DataTemplateApplied { get; set; }

    /// <summary>
    /// BindingContext is assigned before InitializeComponent, so bindings declared in XAML resolve
    /// against the view model as soon as the page is built.
    /// </summary>
    public ProviderSearchPage(ProviderSearchViewModel viewModel)
    {
        EventLogger.LogEvent($"Initializing {nameof(ProviderSearchPageModal)}");
        VM = viewModel;
        BindingContext = VM;
        InitializeComponent();
    }

    public override void OnPageAppearing()
    {
        ApplyProviderMapStyle();

        // A null or empty condition skips all map setup, but the performance transaction at the
        // end of this method still runs.
        if (string.IsNullOrEmpty(VM.Condition))
        {
            ShowAlert(() => MainThread.BeginInvokeOnMainThread(async () => await NavigateToPreviousPage()));
        }
        else
        {
            BasePageSetupFabMenu();
            FabMenu.IsVisible = true;

            LoadDataTemplate();

            Location center;
            double initialZoomDistanceinMiles;
            // A zip the user already entered is kept; only a null or empty one falls back to the
            // default claims zip from settings.
            VM.LocationZipcode = !string.IsNullOrEmpty(VM.LocationZipcode)
                ? VM.LocationZipcode
                : Settings.CommonClaimsDefaultZip;
            // When the zip's Fips value matches this compared value, the zip is shown in the entry
            // and an alert is raised. The return skips both the map setup and the performance
            // transaction.
            if (VM.LocationZipcode.Fips() == "0000000000")
            {
                ZipCodeEntry.Text = VM.LocationZipcode;
                ShowAlert("The Zip Code you have entered is invalid");
                return;
            }

            var geographicCondition = "NC105,NC106";
            // When a region id is found, the map centers on the zip without touching
            // ProvidersMapSettings. The next branch also stores that location as the shared
            // providers map center. Both branches use a 10 mile zoom.
            var regionId = ZipToCounty.GetRegionIdFromZipCode(VM.LocationZipcode);
            if (!string.IsNullOrEmpty(regionId))
            {
                center = new Location(VM.LocationZipcode.Fips());
                initialZoomDistanceinMiles = 10;
            }
            else if (VM.LocationZipcode.Fips() != "0000000000")
            {
                ProvidersMapSettings.ProvidersMapCenter = new Location(VM.LocationZipcode.Fips());
                center = new Location(VM.LocationZipcode.Fips());
                initialZoomDistanceinMiles = 10;
            }
            else
            {
                center = new Location(Settings.PelraroHeadquarters);
                initialZoomDistanceinMiles = 30;
            }

            // Converts the app's own Location type into the MAUI sensor Location that the map's
            // Center call takes.
            var userLocation =
                new Microsoft.Maui.Devices.Sensors.Location(center.Latitude, center.Longitude);

            // The query inputs are all set before Center runs and before FliterQuery is queued, so
            // the queued query starts only after they are in place.
            PhysiciansMap.SetDataSource();
            PhysiciansMap.CenterOnRequested = true;
            PhysiciansMap.MapModuleType = MapModuleType.Provider;
            // The property takes a string, so the setting is turned into "True" or "False".
            PhysiciansMap.IncludePreferredProviders = Settings.IncludePreferredProviders.Equals(true).ToString();
            PhysiciansMap.GeoGraphicCondition = geographicCondition;
            PhysiciansMap.LocationZipcode = VM.LocationZipcode;

            PhysiciansMap.Center(userLocation, initialZoomDistanceinMiles);
            PhysiciansMap.SetVisibilityPhysiciansMap();

            // Posting to the main thread runs the query after OnPageAppearing has returned, not
            // inline.
            MainThread.BeginInvokeOnMainThread(PhysiciansMap.FliterQuery);
        }

        AscMonitoringService asc = new AscMonitoringService();
        // The same zip is recorded as both the area input and the area zip, and the checkpoint
        // marks the end of the page load.
        var perfCustomTrx = asc.StartPerfCustomerTrx("Provider_Search", "10");
        perfCustomTrx.Custom("Geographic_Area_Type", "Zip_Code");
        perfCustomTrx.Custom("Geographic_Area_Input", VM.LocationZipcode);
        perfCustomTrx.Custom("Geographic_Area_Zip", VM.LocationZipcode);
        perfCustomTrx.Custom("Customer_Facing", "N");
        perfCustomTrx.Checkpoint(false, "Provider_Search_Load");

    }

    public override void OnPageDisappearing()
    {
        // Hides the FAB menu that OnPageAppearing made visible.
        HideFabMenuOnDisappearing();
    }

    /// <summary>
    /// Builds the view shown for each provider pin, binding it to ProvidersMapCustomPin properties.
    /// DataTemplateApplied becomes true only if assigning the template succeeds. On an exception,
    /// the error goes to Sentry, the flag keeps its previous value, and page setup goes on.
    /// </summary>
    private void LoadDataTemplate()
    {
        EventLogger.LogEvent($"Applying {nameof(ProviderSearchPage)} datatemplate");
        try
        {
            // The factory lambda runs once for every pin view the map creates, so each pin gets
            // its own label and gesture instances.
            PhysiciansMap.CustomPin.DataTemplate = new DataTemplate(() =>
            {
                var nameLabel = new Label
                {
                    Style = GetStyle("BoldLabel"),
                    LineBreakMode = LineBreakMode.NoWrap,
                    HorizontalOptions = LayoutOptions.Start
                };
                nameLabel.SetBinding(Label.TextProperty, nameof(ProvidersMapCustomPin.Label));
                nameLabel.SetDynamicResource(Label.TextColorProperty, "DarkGreyTextColor");

                var addressLabel = new Label
                {
                    Style = GetStyle("RegularLabel"),
                };
                addressLabel.SetBinding(Label.TextProperty, nameof(ProvidersMapCustomPin.Address));

                var addressLineTwoLabel = new Label
                {
                    Style = GetStyle("RegularLabel"),
                };
                addressLineTwoLabel.SetBinding(Label.TextProperty, nameof(ProvidersMapCustomPin.AddressLineTwo));

                // A tap on "Directions" runs the pin's directions command with the provider's full
                // address as its parameter.
                var directionsTap = new TapGestureRecognizer();
                directionsTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ProvidersMapCustomPin.ProviderDirectionsCommand));
                directionsTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(ProvidersMapCustomPin.ProviderFullAddress));

                var directionsLabel = new Label
                {
                    Text = "Directions",
                    Style = GetStyle("HyperlinkLabelStyle"),
                    FontAttributes = FontAttributes.None,
                    FontSize = 16,
                    GestureRecognizers = { directionsTap }
                };

                var phoneCaptionLabel = new Label
                {
                    Text = "Phone: ",
                    Style = GetStyle("RegularLabel"),
                };

                // A tap on the phone label runs the pin's call command with the same phone number
                // the label displays.
                var callTap = new TapGestureRecognizer();
                callTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ProvidersMapCustomPin.CallProvidersCommand));
                callTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(ProvidersMapCustomPin.PhoneNumber));

                var phoneLabel = new Label
                {
                    Style = GetStyle("HyperlinkLabelStyle"),
                    FontAttributes = FontAttributes.None,
                    FontSize = 16,
                    GestureRecognizers = { callTap }
                };
                phoneLabel.SetBinding(Label.TextProperty, nameof(ProvidersMapCustomPin.PhoneNumber));

                // A one-unit line with 10 units of top margin separates this provider's card from
                // the next one.
                var separator = new BoxView
                {
                    HeightRequest = 1,
                    Margin = new Thickness(0, 10, 0, 0),
                    VerticalOptions = LayoutOptions.End
                };
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "SeparatorColor");

                // The name and first address line are stacked inside a horizontal row, followed by
                // the second address line, the directions link, the phone row and the separator.
                VerticalStackLayout layout = new()
                {
                    Children =
                    {
                        new HorizontalStackLayout
                        {
                            Children =
                            {
                                new VerticalStackLayout
                                {
                                    Children =
                                    {
                                        nameLabel,
                                        addressLabel
                                    }
                                }
                            }
                        },
                        addressLineTwoLabel,
                        directionsLabel,
                        new HorizontalStackLayout
                        {
                            Children =
                            {
                                phoneCaptionLabel,
                                phoneLabel
                            }
                        },
                        separator
                    }
                };

                return layout;
            });
            DataTemplateApplied = true;
        }
        catch (Exception e)
        {
            SentrySdk.CaptureException(e);
        }
    }

    /// <summary>
    /// Page resources are checked before application resources, so a page-level style overrides an
    /// app-wide one with the same key. The method returns null when neither holds the key or the
    /// value is not a Style.
    /// </summary>
    private Style GetStyle(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value as Style;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value as Style;
        }

        return null;
    }
}
