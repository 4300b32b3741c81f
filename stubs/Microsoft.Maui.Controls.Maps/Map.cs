// Stand-in for the Microsoft.Maui.Controls.Maps package (not served here), in place of the map
// renderer: a map is the list of its pins, each shown as its label and address.
using System.Collections.ObjectModel;
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Controls.Maps;

public class Map : ContentView
{
    private readonly VerticalStackLayout _pinViews = new();

    public ObservableCollection<Pin> Pins { get; } = new();

    public Map()
    {
        Content = _pinViews;
        Pins.CollectionChanged += (s, e) =>
        {
            _pinViews.Clear();
            foreach (var pin in Pins)
                _pinViews.Add(new Label { Text = $"Pin: {pin.Label}, {pin.Address}" });
        };
    }
}

public class Pin : Element
{
    public string Label { get; set; }

    public string Address { get; set; }

    public Location Location { get; set; }
}
