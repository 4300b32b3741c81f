/*
 * Backs a XAML resource dictionary, filling it from markup when constructed.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Pelraro.Common.Mobile.Resources.Styles;

public partial class Styles : ResourceDictionary
{
    public Styles()
    { 
        // Without this call the dictionary would hold no entries.
        InitializeComponent();
    }
}
