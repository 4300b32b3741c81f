using Android.Gms.Maps;
using Pelraro.Jalmenia.Mobile.CustomRenderers;

namespace Pelraro.Jalmenia.Mobile.Platforms.Android.Implementations.GoogleMaps;

/// <summary>
/// This class is used to handle the map callback.
/// It is used to update the map pins when the map is ready.
/// Also called for Marker click listener.
/// </summary>
internal class MapCallbackHandler : Java.Lang.Object, IOnMapReadyCallback
{
    private readonly CustomMapRenderer mapHandler;

    public MapCallbackHandler(CustomMapRenderer mapHandler)
    {
        this.mapHandler = mapHandler;
    }

    public void OnMapReady(GoogleMap googleMap)
    {
        // Pins are pushed only once the map is ready, so their markers exist before the click
        // listeners look them up by ID.
        mapHandler.UpdateValue("Pins");

        //Add a marker click event handler
        mapHandler.Map?.SetOnMarkerClickListener(new CustomMarkerClickListener(mapHandler, googleMap));
        // Both listeners are attached only when Map is set; if it is null, taps keep the map's
        // default behaviour.
        mapHandler.Map?.SetOnInfoWindowClickListener(new CustomInfoWindowClickListener(mapHandler));
    }
}
