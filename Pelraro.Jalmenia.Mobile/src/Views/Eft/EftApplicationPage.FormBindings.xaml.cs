/*
 * Binds six page elements to view-model members by property path: visibility of two error
 * messages, of the feature content and of its footer, plus the cancel and next button commands.
 * Paths resolve against each element's BindingContext, so they take effect once that context
 * exposes these names.
 */
using Microsoft.Maui.Controls;
using Pelraro.Jalmenia.Mobile.ViewModels.Eft;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.Eft;

public partial class EftApplicationPage : BaseTemplatedPage
{
    /// <summary>
    /// Binds the form's error messages, feature content and navigation buttons to the view model.
    /// </summary>
    private static void ApplyFormBindings(
        VisualElement confirmBankAccountNumberErrorMessage,
        VisualElement pageValidationErrorMessage,
        Button cancelButton,
        VisualElement featureContent,
        Button nextButton,
        VisualElement featureFooter)
    {
        confirmBankAccountNumberErrorMessage.SetBinding(
            VisualElement.IsVisibleProperty,
            new Binding(nameof(EftApplicationViewModel.IsConfirmBankAccountNumberErrorMessageVisible)));

        // TwoWay, unlike the other bindings, so a change to this element's IsVisible is also
        // written back to the view model.
        pageValidationErrorMessage.SetBinding(
            VisualElement.IsVisibleProperty,
            new Binding(nameof(EftApplicationViewModel.IsPageValidationErrorVisible), BindingMode.TwoWay));

        cancelButton.SetBinding(
            Button.CommandProperty,
            new Binding(nameof(EftApplicationViewModel.CancelCommand)));

        featureContent.SetBinding(
            VisualElement.IsVisibleProperty,
            new Binding(nameof(EftApplicationViewModel.FeatureAvailable)));

        nextButton.SetBinding(
            Button.CommandProperty,
            new Binding(nameof(EftApplicationViewModel.NextCommand)));

        featureFooter.SetBinding(
            VisualElement.IsVisibleProperty,
            new Binding(nameof(EftApplicationViewModel.FeatureAvailable)));
    }
}
