/*
 * Info-window adapter that returns the same prebuilt view for both the full window and its
 * contents, whatever marker it is asked about.
 */
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;
using View = Android.Views.View;

namespace Pelraro.Jalmenia.Mobile.Platforms.Android.Implementations.GoogleMaps;

internal class CustomMarkerInfoWindowAdapter : Java.Lang.Object, global::Android.Gms.Maps.GoogleMap.IInfoWindowAdapter
{
    private View _infoWindow;

    public CustomMarkerInfoWindowAdapter(View infoWindow) => _infoWindow = infoWindow;

    public View GetInfoContents(Marker marker) => _infoWindow;

    public View GetInfoWindow(Marker marker) => _infoWindow;
}
