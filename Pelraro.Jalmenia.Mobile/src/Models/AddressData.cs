/*
 * Each private field becomes a generated public property (addressLine1 as AddressLine1) that
 * raises PropertyChanged when set, so bound address fields stay current.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Pelraro.Common.Mobile.Base;

namespace Pelraro.Jalmenia.Mobile.Models;

/// <summary>
/// An address as the address fields edit it.
/// </summary>
public partial class AddressData : ObservableObject
{
    [ObservableProperty]
    private string addressLine1;

    [ObservableProperty]
    private string addressLine2;

    [ObservableProperty]
    private string city;

    [ObservableProperty]
    private Country selectedCountry;

    [ObservableProperty]
    private Province selectedProvince;

    [ObservableProperty]
    private string postalCode;
}
