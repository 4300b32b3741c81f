/*
 * Runs provider searches on a simulated phone and checks the printed screens. It covers a search
 * by type and city shown as a list and as map pins, an empty result, and a distance search from a
 * postal code.
 */
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>Find a provider: by type and city, as a list and on the map.</summary>
public class ProviderTests
{
    /// <summary>
    /// Signs in, opens the search, picks the type and city, searches and shows the results; callers
    /// append further steps.
    /// </summary>
    static string[] Search(string type, string city) => new[]
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        "type UserNameEntry avery.lindqvist@example.com", "type PasswordEntry Spruce-Trail-42", "tap LoginButton",
        "tap \"Find a provider\"", $"tap {type}", $"pick Picker_ProviderSearchPage_City \"{city}\"", "tap Button_ProviderSearchPage_Search", "show",
    };

    [Fact]
    public async Task The_providers_of_a_type_in_a_city_are_listed_and_pinned_on_the_map()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(Search("Physiotherapy", "Edmonton").Concat(new[] { "tap Map", "show" }).ToArray());
        // Runs from the results page to the Map tap, so only the list screen is searched, not the
        // map.
        var list = output[output.IndexOf("page: Search results")..output.LastIndexOf("> tap Map")];
        Assert.Contains("2 items", list);
        Assert.Contains("- Riverside Physiotherapy", list);
        Assert.Contains("- Northgate Physio Clinic", list);
        // A provider in another city is left out of a city search.
        Assert.DoesNotContain("Bow Valley", list);
        Assert.Contains("Pin: Riverside Physiotherapy, 101 River Road NW", output[output.LastIndexOf("> show")..]);
    }

    [Fact]
    public async Task A_city_with_no_provider_of_the_type_shows_the_empty_state()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(Search("Chiropractic", "Calgary"));
        Assert.Contains("No providers were found. Try a different search.", output[output.LastIndexOf("> show")..]);
    }

    [Fact]
    public async Task A_distance_search_after_a_city_search_lists_the_providers_within_it_nearest_first()
    {
        await using var phone = await Phone.StartAsync();
        // A new search by postal code within distance 10 follows the city search. A second search
        // with an unknown postal code comes after it.
        var output = await phone.RunAsync(Search("Physiotherapy", "Edmonton").Concat(new[]
        {
            "tap Button_ProviderSearchPage_NewSearch", "tap Button_ProviderSearchPage_SearchByPostal", "pick Picker_ProviderSearchPage_Distance 10",
            "type Entry_ProviderSearchPage_PostalCodeOrAddress T5E 5R8", "tap Button_ProviderSearchPage_Search", "show",
            "tap Button_ProviderSearchPage_NewSearch", "type Entry_ProviderSearchPage_PostalCodeOrAddress X9X 9X9", "tap Button_ProviderSearchPage_Search", "show",
        }).ToArray());
        // Starts at the first show after the first postal code is typed and ends where the second
        // code is typed, so only the distance results are searched.
        var list = output[output.IndexOf("> show", output.IndexOf("T5E 5R8"))..output.IndexOf("X9X 9X9")];
        // Carriage returns are removed so the multi-line expectation matches on any line ending.
        // The provider at 0 km comes before the one at 6 km.
        Assert.Contains("- Northgate Physio Clinic\n    Edmonton\n    0 km\n  - Riverside Physiotherapy\n    Edmonton\n    6 km", list.Replace("\r", ""));
        Assert.DoesNotContain("Bow Valley", list);
        // The unknown code produces this message instead of a list.
        Assert.Contains("We couldn't find that location.", output[output.LastIndexOf("> show")..]);
    }
}
