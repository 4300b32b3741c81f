/*
 * MAUI content view whose layout lives in its XAML, which the attribute has compiled at build time
 * rather than parsed at runtime.
 */
using System.CodeDom.Compiler;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Pelraro.Common.Mobile.Controls;
using Pelraro.Jalmenia.Mobile.resx;

namespace Pelraro.Jalmenia.Mobile.ContentViews.ExpenseSubmission;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseSubmissionDateView : ContentView
{
    public ExpenseSubmissionDateView()
    {
        // Builds the XAML-defined children; without this call the view would render empty.
        InitializeComponent();
    }
}
