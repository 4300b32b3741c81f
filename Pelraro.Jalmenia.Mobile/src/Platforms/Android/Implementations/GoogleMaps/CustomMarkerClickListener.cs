/*
 * Handles marker taps by raising the matching pin's click and building a new info-window view for
 * the tapped marker. It installs that view on the map through a new adapter, centers the camera on
 * the pin and shows the window. The renderer's Markers list pairs each pin with its native marker,
 * and every lookup here matches on the native marker Id. Returning true tells the map the tap was
 * consumed, so the map's default marker-click behavior does not run.
 */
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Pelraro.Jalmenia.Mobile.CustomRenderers;
using Pelraro.Jalmenia.Mobile.Models.Provider;
using View = Android.Views.View;

namespace Pelraro.Jalmenia.Mobile.Platforms.Android.Implementations.GoogleMaps;

internal class CustomMarkerClickListener : Java.Lang.Object, global::Android.Gms.Maps.GoogleMap.IOnMarkerClickListener
{
    private readonly CustomMapRenderer mapHandler;
    private View infoWindow;
    private GoogleMap _googleMap;

    public CustomMarkerClickListener(CustomMapRenderer mapHandler, GoogleMap googleMap)
    {
        this.mapHandler = mapHandler;
        _googleMap = googleMap;
    }

    public bool OnMarkerClick(Marker marker)
    {
        var rederMarkerItem = mapHandler.Markers.FirstOrDefault(x => x.Item2.Id == marker.Id);
        rederMarkerItem.Item1?.SendMarkerClick();
        // A new adapter is set on every tap, so the map shows the view built for the last tapped
        // marker. It must be set before ShowInfoWindow below.
        _googleMap.SetInfoWindowAdapter(new CustomMarkerInfoWindowAdapter(GetInfoContents(marker)));

        _googleMap.MoveCamera(global::Android.Gms.Maps.CameraUpdateFactory.NewLatLng(new LatLng((float)rederMarkerItem.Item1?.Location.Latitude, (float)rederMarkerItem.Item1?.Location.Longitude)));
        marker.ShowInfoWindow();
        return true;
    }

    public View GetInfoContents(Marker marker)
    {
        LayoutInflater inflater = global::Android.App.Application.Context.GetSystemService(global::Android.App.Application.LayoutInflaterService) as LayoutInflater;

        if (inflater != null)
        {
            var pin = (ProvidersMapCustomPin)mapHandler.Markers.Where(x => x.Item2.Id == marker.Id)
                .Select(x => x.Item1).SingleOrDefault()!;

            // Inflated with no parent, so the view is handed to the adapter rather than attached
            // to an existing hierarchy.
            infoWindow = inflater.Inflate(Resource.Layout.CustomInfoWindow, null);

            TextView tvTitle = infoWindow.FindViewById<TextView>(Resource.Id.TvTitle);
            TextView tvSubTitle = infoWindow.FindViewById<TextView>(Resource.Id.TvSubTitle);
            TextView tvCrewPhoneNumber = infoWindow.FindViewById<TextView>(Resource.Id.TvCrewPhoneNumber);
            TextView tvProvince = infoWindow.FindViewById<TextView>(Resource.Id.TvProvince);
            TextView tvPostalCode = infoWindow.FindViewById<TextView>(Resource.Id.TvPostalCode);

            if (tvTitle != null)
            {
                tvTitle.Text = marker.Title;
            }

            if (tvSubTitle != null)
            {
                tvSubTitle.Text = marker.Snippet;
            }

            if (tvCrewPhoneNumber != null)
            {
                tvCrewPhoneNumber.Text = pin.City + ", " + pin.Province;
            }

            if (tvProvince != null)
            {
                tvProvince.Text = pin.PostalCode;
            }

            // The text views get the marker's title and snippet, then the pin's city and province
            // joined by a comma, its postal code and its phone number.
            if (tvPostalCode != null)
            {
                var crewPhoneNumber = pin.PhoneNumber;
                SpannableString content = new SpannableString(crewPhoneNumber);
                // The span runs from 0 to the string length, so the whole number is underlined;
                // for example, a 10-character number gets a span of 0 to 10.
                content.SetSpan(new UnderlineSpan(), 0, crewPhoneNumber.Length, 0);
                tvPostalCode.TextFormatted = content;
            }
            return infoWindow;
        }
        // With no inflater there is no view, and the adapter built from this result holds null.
        return null;
    }
}
