/*
 * Groups the address fields behind one set of bindable properties: for each field a two-way value,
 * a placeholder and an error message. Values entered in the inner fields flow back through the
 * two-way properties to the page's view model, while placeholders and error messages only flow in.
 * Choosing a country re-reads the list offered for province or state, which comes from the shared
 * constant lists.
 */
using Pelraro.Common.Mobile.Base;
using static Pelraro.Common.Mobile.Base.Constants;

namespace Pelraro.Jalmenia.Mobile.Controls;

/// <summary>
/// The fields of an address: two lines, city, country, province or state (from the country's
/// list) and postal code (masked for the country), each with its placeholder and error message.
/// </summary>
public partial class AddressControl : ContentView
{
    /// <summary>
    /// Two-way, like every value and selection here, so edits reach the bound view model; null
    /// until bound.
    /// </summary>
    public static readonly BindableProperty AddressLineOneValueProperty = BindableProperty.Create(nameof(AddressLineOneValue), typeof(string), typeof(AddressControl), null, BindingMode.TwoWay);

    public string AddressLineOneValue
    {
        get => (string)GetValue(AddressLineOneValueProperty);
        set => SetValue(AddressLineOneValueProperty, value);
    }

    /// <summary>
    /// Placeholders and error messages use the default one-way mode and start null.
    /// </summary>
    public static readonly BindableProperty AddressLineOnePlaceholderProperty = BindableProperty.Create(nameof(AddressLineOnePlaceholder), typeof(string), typeof(AddressControl), null);

    public string AddressLineOnePlaceholder
    {
        get => (string)GetValue(AddressLineOnePlaceholderProperty);
        set => SetValue(AddressLineOnePlaceholderProperty, value);
    }

    /// <summary>
    /// Comes from the binding; nothing in this class computes it.
    /// </summary>
    public static readonly BindableProperty AddressLineOneErrorMessageProperty = BindableProperty.Create(nameof(AddressLineOneErrorMessage), typeof(string), typeof(AddressControl), null);

    public string AddressLineOneErrorMessage
    {
        get => (string)GetValue(AddressLineOneErrorMessageProperty);
        set => SetValue(AddressLineOneErrorMessageProperty, value);
    }

    /// <summary>
    /// The second line has the same three properties as the first.
    /// </summary>
    public static readonly BindableProperty AddressLineTwoValueProperty = BindableProperty.Create(nameof(AddressLineTwoValue), typeof(string), typeof(AddressControl), null, BindingMode.TwoWay);

    public string AddressLineTwoValue
    {
        get => (string)GetValue(AddressLineTwoValueProperty);
        set => SetValue(AddressLineTwoValueProperty, value);
    }

    public static readonly BindableProperty AddressLineTwoPlaceholderProperty = BindableProperty.Create(nameof(AddressLineTwoPlaceholder), typeof(string), typeof(AddressControl), null);

    public string AddressLineTwoPlaceholder
    {
        get => (string)GetValue(AddressLineTwoPlaceholderProperty);
        set => SetValue(AddressLineTwoPlaceholderProperty, value);
    }

    public static readonly BindableProperty AddressLineTwoErrorMessageProperty = BindableProperty.Create(nameof(AddressLineTwoErrorMessage), typeof(string), typeof(AddressControl), null);

    public string AddressLineTwoErrorMessage
    {
        get => (string)GetValue(AddressLineTwoErrorMessageProperty);
        set => SetValue(AddressLineTwoErrorMessageProperty, value);
    }

    /// <summary>
    /// City is free text, with the same three properties.
    /// </summary>
    public static readonly BindableProperty CityValueProperty = BindableProperty.Create(nameof(CityValue), typeof(string), typeof(AddressControl), null, BindingMode.TwoWay);

    public string CityValue
    {
        get => (string)GetValue(CityValueProperty);
        set => SetValue(CityValueProperty, value);
    }

    public static readonly BindableProperty CityPlaceholderProperty = BindableProperty.Create(nameof(CityPlaceholder), typeof(string), typeof(AddressControl), null);

    public string CityPlaceholder
    {
        get => (string)GetValue(CityPlaceholderProperty);
        set => SetValue(CityPlaceholderProperty, value);
    }

    public static readonly BindableProperty CityErrorMessageProperty = BindableProperty.Create(nameof(CityErrorMessage), typeof(string), typeof(AddressControl), null);

    public string CityErrorMessage
    {
        get => (string)GetValue(CityErrorMessageProperty);
        set => SetValue(CityErrorMessageProperty, value);
    }

    /// <summary>
    /// A country change raises PropertyChanged for Provinces, so bindings re-read that list;
    /// SelectedProvince is left as it was.
    /// </summary>
    public static readonly BindableProperty SelectedCountryProperty = BindableProperty.Create(nameof(SelectedCountry), typeof(Country), typeof(AddressControl), null, BindingMode.TwoWay,
        propertyChanged: (bindable, oldValue, newValue) => ((AddressControl)bindable).OnPropertyChanged(nameof(Provinces)));

    /// <summary>
    /// Null until chosen; since null?.Code is not US, Provinces then gives Canada's provinces, as
    /// it does for any country whose Code is not US.
    /// </summary>
    public Country SelectedCountry
    {
        get => (Country)GetValue(SelectedCountryProperty);
        // Setting it from code runs the same change callback as a binding update, so the list
        // refreshes either way; setting the same Country again raises nothing.
        set => SetValue(SelectedCountryProperty, value);
    }

    public static readonly BindableProperty CountryPlaceholderProperty = BindableProperty.Create(nameof(CountryPlaceholder), typeof(string), typeof(AddressControl), null);

    public string CountryPlaceholder
    {
        get => (string)GetValue(CountryPlaceholderProperty);
        set => SetValue(CountryPlaceholderProperty, value);
    }

    public static readonly BindableProperty CountryErrorMessageProperty = BindableProperty.Create(nameof(CountryErrorMessage), typeof(string), typeof(AddressControl), null);

    public string CountryErrorMessage
    {
        get => (string)GetValue(CountryErrorMessageProperty);
        set => SetValue(CountryErrorMessageProperty, value);
    }

    /// <summary>
    /// Holds an item from whichever list Provinces returned when it was picked.
    /// </summary>
    public static readonly BindableProperty SelectedProvinceProperty = BindableProperty.Create(nameof(SelectedProvince), typeof(Province), typeof(AddressControl), null, BindingMode.TwoWay);

    public Province SelectedProvince
    {
        get => (Province)GetValue(SelectedProvinceProperty);
        set => SetValue(SelectedProvinceProperty, value);
    }

    public static readonly BindableProperty ProvincePlaceholderProperty = BindableProperty.Create(nameof(ProvincePlaceholder), typeof(string), typeof(AddressControl), null);

    public string ProvincePlaceholder
    {
        get => (string)GetValue(ProvincePlaceholderProperty);
        set => SetValue(ProvincePlaceholderProperty, value);
    }

    public static readonly BindableProperty ProvinceErrorMessageProperty = BindableProperty.Create(nameof(ProvinceErrorMessage), typeof(string), typeof(AddressControl), null);

    public string ProvinceErrorMessage
    {
        get => (string)GetValue(ProvinceErrorMessageProperty);
        set => SetValue(ProvinceErrorMessageProperty, value);
    }

    /// <summary>
    /// Postal code is text, passed through unchanged by this class.
    /// </summary>
    public static readonly BindableProperty PostalCodeValueProperty = BindableProperty.Create(nameof(PostalCodeValue), typeof(string), typeof(AddressControl), null, BindingMode.TwoWay);

    public string PostalCodeValue
    {
        get => (string)GetValue(PostalCodeValueProperty);
        set => SetValue(PostalCodeValueProperty, value);
    }

    public static readonly BindableProperty PostalCodePlaceholderProperty = BindableProperty.Create(nameof(PostalCodePlaceholder), typeof(string), typeof(AddressControl), null);

    public string PostalCodePlaceholder
    {
        get => (string)GetValue(PostalCodePlaceholderProperty);
        set => SetValue(PostalCodePlaceholderProperty, value);
    }

    /// <summary>
    /// Each field's error message is separate; setting one leaves the others as they are.
    /// </summary>
    public static readonly BindableProperty PostalCodeErrorMessageProperty = BindableProperty.Create(nameof(PostalCodeErrorMessage), typeof(string), typeof(AddressControl), null);

    public string PostalCodeErrorMessage
    {
        get => (string)GetValue(PostalCodeErrorMessageProperty);
        set => SetValue(PostalCodeErrorMessageProperty, value);
    }

    /// <summary>
    /// Returns the shared constant list itself, so a change to it is seen by every AddressControl.
    /// </summary>
    public List<Country> Countries => Constants.Countries;

    /// <summary>
    /// Canada's provinces, or the states for the United States.
    /// </summary>
    public List<Province> Provinces => SelectedCountry?.Code == CountryCode.US ? Constants.States : Constants.Provinces;

    public AddressControl()
    {
        // No field values are set here; each one comes from its binding.
        InitializeComponent();
    }
}
