namespace Pelraro.Jalmenia.Common.Models.Models
{
    /// <summary>
    /// A place on the map and, once a search has a starting point, its distance from it in
    /// kilometres.
    /// </summary>
    public class Location
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Distance { get; set; }
    }
}
