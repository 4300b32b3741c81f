/*
 * When a marker's info window is tapped, finds the pin paired with that marker by native Id in the
 * renderer's Markers list and raises the pin's info-window click. If the pin's phone number is not
 * blank, it then opens the phone dialer with that number.
 */
using Android.Gms.Maps.Model;
using Pelraro.Jalmenia.Mobile.CustomRenderers;
using Pelraro.Jalmenia.Mobile.Models.Provider;

namespace Pelraro.Jalmenia.Mobile.Platforms.Android.Implementations.GoogleMaps;

internal class CustomInfoWindowClickListener : Java.Lang.Object, global::Android.Gms.Maps.GoogleMap.IOnInfoWindowClickListener
{
    private readonly CustomMapRenderer mapHandler;

    public CustomInfoWindowClickListener(CustomMapRenderer mapHandler)
    {
        this.mapHandler = mapHandler;
    }

    public void OnInfoWindowClick(Marker marker)
    {
        mapHandler.Markers.FirstOrDefault(x => x.Item2.Id == marker.Id).Item1?.SendInfoWindowClick();

        // SingleOrDefault throws if more than one Markers entry shares the tapped marker's Id.
        var pin = (ProvidersMapCustomPin)mapHandler.Markers.Where(x => x.Item2.Id == marker.Id)
            .Select(x => x.Item1).SingleOrDefault()!;
            
        if (!string.IsNullOrWhiteSpace(pin.PhoneNumber))
        {
            PhoneDialer.Open(pin.PhoneNumber);
        }
    }
}
