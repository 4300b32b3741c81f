// The phone stand-in (not part of the app): the platform's geocoder. It knows the places listed in
// places.json (shipped beside the host): a postal code, address or city is found where the query
// names one of them, by its name or street address (the longest match wins), and a point is named
// by the nearest place.
using System.Text.Json;
using Microsoft.Maui.Devices.Sensors;

namespace DeviceHost;

sealed class PlaceGeocoder : IGeocoding
{
    sealed record Place(string Name, string Address, string City, string Province, string PostalCode, double Latitude, double Longitude);

    readonly List<Place> _places;

    public PlaceGeocoder(string path) =>
        _places = File.Exists(path) ? JsonSerializer.Deserialize<List<Place>>(JsonDocument.Parse(File.ReadAllText(path)).RootElement.GetProperty("Places")) : new();

    /// <summary>Letters and digits only, upper case: "t5j0a1" and "T5J 0A1" are one postal code.</summary>
    static string Key(string s) => new((s ?? "").Where(char.IsLetterOrDigit).Select(char.ToUpperInvariant).ToArray());

    public Task<IEnumerable<Location>> GetLocationsAsync(string address)
    {
        var query = Key(address);
        int Match(Place p) => new[] { p.Name, p.Address }.Select(Key).Where(k => k.Length > 0 && query.Contains(k)).Select(k => k.Length).DefaultIfEmpty().Max();
        var found = _places.Where(p => Match(p) > 0).OrderByDescending(Match)
            .Select(p => new Location(p.Latitude, p.Longitude)).Take(1);
        return Task.FromResult<IEnumerable<Location>>(found.ToList());
    }

    public Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude)
    {
        var here = new Location(latitude, longitude);
        var found = _places.OrderBy(p => here.CalculateDistance(p.Latitude, p.Longitude, DistanceUnits.Kilometers)).Take(1)
            .Select(p => new Placemark
            {
                Location = new Location(p.Latitude, p.Longitude), FeatureName = p.Name, Thoroughfare = p.Address,
                Locality = p.City, AdminArea = p.Province, PostalCode = p.PostalCode, CountryCode = "CA", CountryName = "Canada",
            });
        return Task.FromResult<IEnumerable<Placemark>>(found.ToList());
    }
}
