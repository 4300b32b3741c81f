using Location = Pelraro.Jalmenia.Common.Models.Models.Location;

namespace Pelraro.Jalmenia.Mobile.Models.Provider
{
    /// <summary>
    /// A provider as the search results show it: the API's provider with its place on the map.
    /// </summary>
    public class Providers : SecureProxy.Api.Models.Providers
    {
        public Location Location { get; set; }
    }
}
