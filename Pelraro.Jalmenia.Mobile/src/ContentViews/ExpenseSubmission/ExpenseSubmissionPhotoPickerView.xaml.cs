namespace Pelraro.Jalmenia.Mobile.ContentViews.ExpenseSubmission;

/// <summary>
/// The receipt photo of an expense: what it should show, the photo once added and the button
/// that adds it. Has no view model of its own; bindings resolve against the expense page's view
/// model.
/// </summary>
public partial class ExpenseSubmissionPhotoPickerView : ContentView
{
    public ExpenseSubmissionPhotoPickerView()
    {
        InitializeComponent();
    }
}
